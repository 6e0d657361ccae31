/*
 * Enumeration subclass that sets DisplayName to "End" after the base constructor runs.
 */
namespace sal.fixedcostaccrual
{
    public class End : Enumeration
    {
        public End() : base()
        {
             this.DisplayName = "End";
        }
    }
}
