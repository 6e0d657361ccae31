/*
 * Enumeration subclass that sets Abbreviation to "FS" once the base constructor has run.
 */
namespace sal.relationtype
{
    public class FinishToStart : Enumeration
    {
        public FinishToStart()
            : base()
        {
            Abbreviation = "FS";
        }
    }
}
