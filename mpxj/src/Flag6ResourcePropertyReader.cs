/*
 * Copies resource flag 6 from MPXJ to the sal resource, but only a true flag produces a
 * ResourceFlag6.
 */
using System;
using net.sf.mpxj;


namespace mpxj
{
    internal class Flag6ResourcePropertyReader : ResourcePropertyReader
    {
        public override
            void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
        {

            sal.ResourceFlag6 fPropertyValue = null;

            bool valueBoolean = aMPXJResource.getFlag(6);

            if (valueBoolean == true)
            // if + new keyword
            {
                fPropertyValue = new sal.ResourceFlag6(valueBoolean);
            }

            // The property therefore holds either ResourceFlag6(true) or null, never a false flag.
            aResource.Flag6 = fPropertyValue;
        }
    }
}
