/*
 * Copies task text field 13 from MPXJ to the sal task, treating null and the empty string alike as
 * no value and storing null for both.
 */
using System;
using net.sf.mpxj;


namespace mpxj
{
    internal class Text13Reader : TaskPropertyReader
    {
        public override
            void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
        {

            sal.TaskText13 fPropertyValue = null;

            // if + new keyword
            string valueString = aMPXJTask.getText(13);
            if (valueString != null && valueString != string.Empty)
            {
                fPropertyValue = new sal.TaskText13(valueString);
            }

            // Always assigned, overwriting any previous value.
            aTask.Text13 = fPropertyValue;
        }
    }
}
