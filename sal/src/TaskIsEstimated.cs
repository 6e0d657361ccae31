/*
 * CalculatedField holding one bool saying whether a task is estimated, fixed at construction.
 */
namespace sal
{
    public class TaskIsEstimated : CalculatedField
    {
        private bool _Value;

        public TaskIsEstimated(bool aTaskIsEstimated)
        {
            _Value = aTaskIsEstimated;
        }

        public bool Value
        {
            get { return _Value; }
        }
    }
}
