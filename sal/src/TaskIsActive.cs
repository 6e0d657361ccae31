namespace sal
{
    /// <summary>
    /// Immutable flag that records whether the task is active; an inactive task is kept in the
    /// schedule but left out of its calculations.
    /// </summary>
    public class TaskIsActive : CalculatedField
    {
        private bool _Value;

        public TaskIsActive(bool aTaskIsActive)
        {
            _Value = aTaskIsActive;
        }

        public bool Value
        {
            get { return _Value; }
        }
    }
}
