namespace sal
{
    public class ProjectHeaderDuration
    {
        private TimeValue _Value;

        public ProjectHeaderDuration(TimeValue aValue)
        {
            _Value = aValue;
        }

        public TimeValue Value
        {
            get { return _Value; }
        }
    }
}
