/*
 * Sets the sal project header's last modification date from the MPXJ header's last-saved date,
 * converted through JavaDate. When MPXJ reports no last-saved date, LastModificationDate is
 * assigned null.
 */
using net.sf.mpxj;

namespace mpxj {
  internal class LastModificationDateProjectHeaderPropertyReader : ProjectHeaderPropertyReader {
    public override void Read(string aFileName, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, net.sf.mpxj.ProjectHeader aMPXJHeader, sal.ProjectHeader aHeader, sal.FinderBag aFinderBag) {
      sal.ProjectHeaderLastModificationDate lastModificationDate = null;
      java.util.Date dateTime = aMPXJHeader.getLastSaved();
      if (dateTime != null)
      {
        JavaDate date = new JavaDate(dateTime);
        lastModificationDate = new sal.ProjectHeaderLastModificationDate(date.Value);
      }
      aHeader.LastModificationDate = lastModificationDate;
    }
  }

}
