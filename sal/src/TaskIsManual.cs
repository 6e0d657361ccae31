namespace sal
{
    /// <summary>
    /// Immutable flag that records whether the task is manually scheduled.
    /// </summary>
    public class TaskIsManual : CalculatedField
    {
        private bool _Value;

        public TaskIsManual(bool aTaskIsManual)
        {
            _Value = aTaskIsManual;
        }

        public bool Value
        {
            get { return _Value; }
        }
    }
}
