namespace sal.constraint
{
    /// <summary>
    /// Base of the constraints that carry a date; the reader sets the date after the constraint
    /// is made.
    /// </summary>
    public class ConstraintWithDate : Enumeration
    {
        private ConstraintDate _ConstraintDate;

        public ConstraintDate ConstraintDate
        {
            get { return _ConstraintDate; }
            set { _ConstraintDate = value; }
        }
    }
}
