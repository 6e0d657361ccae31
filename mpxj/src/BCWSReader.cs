namespace mpxj
{
    /// <summary>
    /// Copies the task's budgeted cost of the work scheduled (planned value). As with the other
    /// numeric readers, null and zero both end as a null property.
    /// </summary>
    internal class BCWSReader : TaskPropertyReader
    {
        override public void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
        {
            sal.TaskBCWS Result = null;
            java.lang.Number Temp = aMPXJTask.getBCWS();
            if (Temp != null && Temp.doubleValue() != 0)
            {
                Result = new sal.TaskBCWS(Temp.doubleValue());
            }
            aTask.BCWS = Result;
        }
    }
}
