/*
 * CustomField holding one string as a task's Text1 value, fixed at construction.
 */
namespace sal
{
    public class TaskText1 : CustomField
    {
        private string _Value;

        public TaskText1(string aValue)
        {
            _Value = aValue;
        }

        public string Value
        {
            get { return _Value; }
        }
    }
}
