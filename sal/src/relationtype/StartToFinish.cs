/*
 * Enumeration subclass that sets Abbreviation to "SF" after calling the base constructor.
 */
namespace sal.relationtype
{
    public class StartToFinish : Enumeration
    {
        public StartToFinish()
            : base()
        {
            Abbreviation = "SF";
        }
    }
}
