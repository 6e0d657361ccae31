namespace sal
{
    public class TaskNotes : CalculatedField
    {
        private RichText _Value;

        public TaskNotes(RichText aValue)
        {
            _Value = aValue;
        }

        public RichText Value
        {
            get { return _Value; }
        }
    }
}
