namespace sal
{
    public class ResourceRemainingWork
    {
        private TimeValue _Value;

        public ResourceRemainingWork(TimeValue aValue)
        {
            _Value = aValue;
        }

        public TimeValue Value
        {
            get { return _Value; }
        }
    }
}
