namespace sal.relationtype
{
    public class StartToFinish : sal.Enumeration
    {
        public StartToFinish()
            : base()
        {
            Abbreviation = "SF";
        }
    }
}
