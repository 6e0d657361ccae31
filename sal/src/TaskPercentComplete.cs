/*
 * CalculatedField holding a task's percent complete as an int, stored as given with no range
 * check.
 */
namespace sal
{
    public class TaskPercentComplete : CalculatedField
    {
        private int _Value;

        public TaskPercentComplete(int aTaskPercentComplete)
        {
            _Value = aTaskPercentComplete;
        }

        public int Value
        {
            get { return _Value; }
        }
    }
}
