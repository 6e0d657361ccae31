/*
 * Copies the status date from the MPXJ project header onto the sal project header, converting it
 * through JavaDate. A null date sets StatusDate to null.
 */
using System;
using net.sf.mpxj;


namespace mpxj
{
    internal class StatusDateProjectHeaderPropertyReader : ProjectHeaderPropertyReader
    {
        public override
            void Read(string aFileName, ProjectFile aMPXJProjectFile, sal.Project aProject, ProjectHeader aMPXJHeader, sal.ProjectHeader aHeader, sal.FinderBag aFinderBag)
        {

            sal.ProjectHeaderStatusDate fPropertyValue = null;

            java.util.Date valueDate = aMPXJHeader.getStatusDate();
            if (valueDate != null)
            {
                JavaDate valueDate2 = new JavaDate(valueDate);
                fPropertyValue = new sal.ProjectHeaderStatusDate(valueDate2.Value);
            }

            // Assigned unconditionally, so an existing status date is cleared when MPXJ has none.
            aHeader.StatusDate = fPropertyValue;
        }
    }
}
