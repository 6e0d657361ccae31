/*
 * Copies the project finish date from the MPXJ project header onto the sal project header,
 * converting it through JavaDate.
 */
namespace mpxj {
         internal class FinishDateProjectHeaderPropertyReader : ProjectHeaderPropertyReader {
              /// <summary>
              /// Only the two header arguments are used; the file name, project objects and finder
              /// bag are not read here.
              /// </summary>
              public override void Read(string aFileName, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, net.sf.mpxj.ProjectHeader aMPXJHeader, sal.ProjectHeader aHeader, sal.FinderBag aFinderBag) {
                   sal.ProjectHeaderFinishDate projectHeaderFinishDate = null;

                   java.util.Date finishDate = aMPXJHeader.getFinishDate();
                   if (finishDate != null) {
                        JavaDate aJavaDate = new JavaDate(finishDate);
                        projectHeaderFinishDate = new sal.ProjectHeaderFinishDate(aJavaDate.Value);
                   }

                   aHeader.FinishDate = projectHeaderFinishDate;
              }
         }
    }
