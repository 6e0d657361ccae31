namespace sal
{
    public class ProjectHeaderBaselineDuration
    {
        private TimeValue _Value;

        public ProjectHeaderBaselineDuration(TimeValue aValue)
        {
            _Value = aValue;
        }

        public TimeValue Value
        {
            get { return _Value; }
        }
    }
}
