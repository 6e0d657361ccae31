/*
 * Copies a task's text 6 field from MPXJ onto the sal task.
 */
namespace mpxj {
         internal class Text6Reader : TaskPropertyReader {
              public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
                   sal.TaskText6 taskText6 = null;

                   string text6 = aMPXJTask.getText(6);
                   // Null and empty strings leave Text6 null; anything else is stored unchanged.
                   if (text6 != string.Empty && text6 != null) {
                        taskText6 = new sal.TaskText6(text6);
                   }

                   aTask.Text6 = taskText6;
              }
         }
    }
