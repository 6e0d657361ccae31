/*
 * Enumeration subclass whose constructor sets DisplayName to "Prorated" after the base
 * constructor.
 */
namespace sal.fixedcostaccrual
{
    public class Prorated : Enumeration
    {
        public Prorated()
            : base()
        {
            DisplayName = "Prorated";
        }
    }
}
