/*
 * Enumeration subclass whose DisplayName override returns the fixed text "Fixed Duration". The
 * constructor adds nothing.
 */
namespace sal.tasktype
{
    public class FixedDuration : Enumeration
    {
        public override string DisplayName
        {
            get
            {
                return "Fixed Duration";
            }
        }

        public FixedDuration(): base()
        {
        }
    }

}
