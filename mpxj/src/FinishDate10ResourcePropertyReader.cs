/*
 * Copies the finish 10 date of an MPXJ resource onto the sal resource by converting the
 * java.util.Date with JavaDate.
 */
namespace mpxj
{
    using System.Numerics;
    using net.sf.mpxj;
    using net.sf.mpxj.common;
    using sal;
    
    
    internal class FinishDate10ResourcePropertyReader : ResourcePropertyReader
    {
        
        public override void Read(net.sf.mpxj.Resource aMPXJResource, global::sal.Resource aResource, ProjectFile aMPXJProjectFile, global::sal.Project aProject, global::sal.FinderBag aFinderBag)
        {
            sal.ResourceFinishDate10 value = default(sal.ResourceFinishDate10);
            java.util.Date val = aMPXJResource.getFinish(10);
            if ((val != null))
            {
                JavaDate javaDate = new JavaDate(val);
                value = new sal.ResourceFinishDate10(javaDate.Value);
            }
            // Assigned even when the source was null, which replaces any earlier value on the
            // resource with the default.
            aResource.FinishDate10 = value;
        }
    }
}
