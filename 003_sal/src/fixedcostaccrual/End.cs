namespace sal.fixedcostaccrual
{
    public class End : sal.Enumeration
    {
        public End() : base()
        {
             this.DisplayName = "End";
        }
    }
}
