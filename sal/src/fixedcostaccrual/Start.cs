/*
 * An Enumeration subtype whose constructor sets its DisplayName to "Start".
 */
namespace sal.fixedcostaccrual
{
    public class Start: Enumeration
    {
        public Start() { DisplayName = "Start"; }
    }
}
