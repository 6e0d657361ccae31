namespace sal.relationtype
{
    public class StartToStart : Enumeration
    {
        public StartToStart()
            : base()
        {
            Abbreviation = "SS";
        }
    }
}
