/*
 * Copies task text field 24 from MPXJ to the sal task, treating null and the empty string alike as
 * no value and storing null for both.
 */
using System;
using net.sf.mpxj;


namespace mpxj
{
    internal class Text24Reader : TaskPropertyReader
    {
        public override
            void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
        {

            sal.TaskText24 fPropertyValue = null;

            // if + new keyword
            string valueString = aMPXJTask.getText(24);
            if (valueString != null && valueString != string.Empty)
            {
                fPropertyValue = new sal.TaskText24(valueString);
            }

            // Always assigned, overwriting any previous value.
            aTask.Text24 = fPropertyValue;
        }
    }
}
