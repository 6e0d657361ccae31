/*
 * Copies resource date 1 from MPXJ, converting the java.util.Date through JavaDate into the value
 * held by ResourceDate1.
 */
using net.sf.mpxj;

namespace mpxj
{
    internal class Date1ResourcePropertyReader : ResourcePropertyReader
    {
        public override void Read(Resource aMPXJResource, sal.Resource aResource, ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
        {
            sal.ResourceDate1 value = null;
            java.util.Date initialDate = aMPXJResource.getDate(1);
            // Only null is filtered out; unlike the numeric readers there is no zero check, so
            // every non-null date is kept.
            if (initialDate != null)
            {
                JavaDate date = new JavaDate(initialDate);
                value = new sal.ResourceDate1(date.Value);
            }
            aResource.Date1 = value;
        }
    }
}
