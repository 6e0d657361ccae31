namespace mpxj
{
    /// <summary>
    /// Copies whether the task is active. The flag is always stored, false as well as true, since
    /// a task without it counts as active.
    /// </summary>
    internal class IsActiveReader : TaskPropertyReader
    {
        override public void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
        {
            aTask.IsActive = new sal.TaskIsActive(aMPXJTask.getActive());
        }
    }
}
