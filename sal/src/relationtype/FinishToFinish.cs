namespace sal.relationtype
{
    public class FinishToFinish : Enumeration
    {
        public FinishToFinish()
            : base()
        {
            Abbreviation = "FF";
        }
    }
}
