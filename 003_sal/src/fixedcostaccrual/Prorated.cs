namespace sal.fixedcostaccrual
{
    public class Prorated : sal.Enumeration
    {
        public Prorated()
            : base()
        {
            DisplayName = "Prorated";
        }
    }
}
