namespace sal.tasktype
{
    public class FixedDuration : sal.Enumeration
    {
        public override string DisplayName
        {
            get
            {
                return "Fixed Duration";
            }
        }

        public FixedDuration(): base()
        {
        }
    }

}
