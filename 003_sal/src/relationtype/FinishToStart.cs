namespace sal.relationtype
{
    public class FinishToStart : sal.Enumeration
    {
        public FinishToStart()
            : base()
        {
            Abbreviation = "FS";
        }
    }
}
