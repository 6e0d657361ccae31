using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace Renderers
{
    /// <summary>
    /// Object the scorecard's help pages reach as window.external, so a page can close the help
    /// pane it is shown in.
    /// </summary>
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    [ComVisible(true)]
    public class ObjectForScriptingHelper
    {
        private Scorecard scorecard;

        public ObjectForScriptingHelper(Scorecard scorecard)
        {
            this.scorecard = scorecard;
        }

        public void CloseEducation()
        {
            scorecard.CloseEducation();
        }
    }
}
