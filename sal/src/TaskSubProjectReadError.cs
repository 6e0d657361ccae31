/*
 * Field holding the string recorded as a task's subproject read error, fixed at construction.
 */
namespace sal
{
    public class TaskSubProjectReadError : Field
    {
        private string _Value;

        public TaskSubProjectReadError(string aValue)
        {
            _Value = aValue;
        }

        public string Value
        {
            get { return _Value; }
        }
    }
}
