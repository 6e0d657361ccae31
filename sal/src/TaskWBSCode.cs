/*
 * CalculatedField holding a task's WBS code as a string, fixed at construction.
 */
namespace sal
{
    public class TaskWBSCode : CalculatedField
    {
        private string _Value;

        public TaskWBSCode(string aTaskWBSCode)
        {
            _Value = aTaskWBSCode;
        }

        public string Value
        {
            get { return _Value; }
        }
    }
}
