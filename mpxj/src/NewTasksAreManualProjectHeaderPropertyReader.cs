namespace mpxj {
  /// <summary>
  /// Copies whether new tasks are created manually scheduled.
  /// </summary>
  internal class NewTasksAreManualProjectHeaderPropertyReader : ProjectHeaderPropertyReader {
    public override void Read(string aFileName, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, net.sf.mpxj.ProjectHeader aMPXJHeader, sal.ProjectHeader aHeader, sal.FinderBag aFinderBag) {
      aHeader.NewTasksAreManual = new sal.ProjectHeaderNewTasksAreManual(aMPXJHeader.getNewTasksAreManual());
    }
  }
}
