/*
 * Copies the date 4 field of an MPXJ resource onto the sal resource, converting the java.util.Date
 * through JavaDate.
 */
namespace mpxj
{
    using System.Numerics;
    using net.sf.mpxj;
    using net.sf.mpxj.common;
    using sal;
    
    
    internal class Date4ResourcePropertyReader : ResourcePropertyReader
    {
        
        public override void Read(net.sf.mpxj.Resource aMPXJResource, global::sal.Resource aResource, ProjectFile aMPXJProjectFile, global::sal.Project aProject, global::sal.FinderBag aFinderBag)
        {
            sal.ResourceDate4 value = default(sal.ResourceDate4);
            java.util.Date val = aMPXJResource.getDate(4);
            // Only null is skipped here; unlike the numeric fields, dates have no zero check.
            if ((val != null))
            {
                JavaDate javaDate = new JavaDate(val);
                value = new sal.ResourceDate4(javaDate.Value);
            }
            aResource.Date4 = value;
        }
    }
}
