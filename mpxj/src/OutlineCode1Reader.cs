/*
 * Copies outline code 1 from the MPXJ task to the sal task. A null or empty string leaves the
 * property null; any other text is wrapped unchanged.
 */
using System;
using net.sf.mpxj;


namespace mpxj
{
    internal class OutlineCode1Reader : TaskPropertyReader
    {
        public override
            void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
        {

            sal.TaskOutlineCode1 fPropertyValue = null;

            string valueString = aMPXJTask.getOutlineCode(1);
            if (valueString != null && valueString != string.Empty)
            {
                fPropertyValue = new sal.TaskOutlineCode1(valueString);
            }

            // Assigned in both cases, overwriting any earlier value.
            aTask.OutlineCode1 = fPropertyValue;
        }
    }
}
