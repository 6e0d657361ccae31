/*
 * Copies a task's subproject read-only flag from MPXJ onto the sal task. Only a true flag is
 * wrapped; false leaves SubProjectReadOnly null.
 */
using net.sf.mpxj;

namespace mpxj {
  internal class SubProjectReadOnlyReader : TaskPropertyReader {
    public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
      sal.TaskSubProjectReadOnly subProjReadOnly = null;
      bool value = aMPXJTask.getSubprojectReadOnly();
      if (value)
      {
        subProjReadOnly = new sal.TaskSubProjectReadOnly(value);
      }
      aTask.SubProjectReadOnly = subProjReadOnly;
    }
  }

}
