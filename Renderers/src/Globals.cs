using SPAInternal;

namespace Renderers
{
    /// <summary>
    /// Shared author and version strings returned by every renderer in the pack, and the
    /// application log they write to.
    /// </summary>
    public class Globals
    {
        public static string Author = "Belrovel Software";
        public static string Version = "1.0";

        public static SPLog Log
        {
            get { return SPAInternal.Globals.Log; }
        }
    }
}
