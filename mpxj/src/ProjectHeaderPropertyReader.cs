/*
 * Abstract base for readers that each set one property of a sal project header from the MPXJ
 * project header.
 */
using net.sf.mpxj;

namespace mpxj {
  internal abstract class ProjectHeaderPropertyReader {
    public abstract void Read(string aFileName, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, net.sf.mpxj.ProjectHeader aMPXJHeader, sal.ProjectHeader aHeader, sal.FinderBag aFinderBag);
  }

}
