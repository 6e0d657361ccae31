namespace mpxj
{
    /// <summary>
    /// Copies the task's budgeted cost of the work performed (earned value). As with the other
    /// numeric readers, null and zero both end as a null property.
    /// </summary>
    internal class BCWPReader : TaskPropertyReader
    {
        override public void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
        {
            sal.TaskBCWP Result = null;
            java.lang.Number Temp = aMPXJTask.getBCWP();
            if (Temp != null && Temp.doubleValue() != 0)
            {
                Result = new sal.TaskBCWP(Temp.doubleValue());
            }
            aTask.BCWP = Result;
        }
    }
}
