namespace mpxj
{
    /// <summary>
    /// Copies whether the task is manually scheduled. Only a manual task is stored; an
    /// automatically scheduled one leaves the field null.
    /// </summary>
    internal class IsManualReader : TaskPropertyReader
    {
        override public void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
        {
            sal.TaskIsManual Result = null;
            if (aMPXJTask.getTaskMode() == net.sf.mpxj.TaskMode.MANUALLY_SCHEDULED)
            {
                Result = new sal.TaskIsManual(true);
            }
            aTask.IsManual = Result;
        }
    }
}
