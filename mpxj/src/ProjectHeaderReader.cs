/*
 * Builds a new sal project header by fetching the MPXJ project header once. Every property reader
 * in the ProjectHeaderPropertyReaderList then fills its own field on the new header. Each reader
 * receives the file name, both projects and the finder bag.
 */
using net.sf.mpxj;

namespace mpxj {
  internal class ProjectHeaderReader {
    private ProjectHeaderPropertyReaderList _ProjectHeaderPropertyReaderList;

    public ProjectHeaderReader() {
      _ProjectHeaderPropertyReaderList = new ProjectHeaderPropertyReaderList();
    }

    /// <summary>Traverse a MPXJProjectHeader and populate a SalProjectHeader</summary>
    public sal.ProjectHeader Read(string aFileName, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
      sal.ProjectHeader header = new sal.ProjectHeader();
      net.sf.mpxj.ProjectHeader mpxjHeader = aMPXJProjectFile.getProjectHeader();
      // Readers run in the order the list yields them; each one writes only the header property it
      // owns.
      foreach (ProjectHeaderPropertyReader propertyReader in _ProjectHeaderPropertyReaderList) {
        propertyReader.Read(aFileName, aMPXJProjectFile, aProject, mpxjHeader, header, aFinderBag);
      }
      return header;
    }
  }

}
