/*
 * Copies resource text field 16 from the MPXJ resource to the sal resource. Null or empty text
 * leaves the property null; any other string is wrapped as ResourceText16.
 */
using System;
using net.sf.mpxj;


namespace mpxj
{
    internal class Text16ResourcePropertyReader : ResourcePropertyReader
    {
        public override
            void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
        {

            sal.ResourceText16 fPropertyValue = null;

            // if + new keyword
            string valueString = aMPXJResource.getText(16);
            if (valueString != null && valueString != string.Empty)
            {
                fPropertyValue = new sal.ResourceText16(valueString);
            }

            // Always assigned, overwriting any previous value.
            aResource.Text16 = fPropertyValue;
        }
    }
}
