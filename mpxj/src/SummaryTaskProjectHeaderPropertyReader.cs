/*
 * Finds the MPXJ task whose unique ID is 0 and fills a new sal task from it using every reader in
 * a TaskPropertyReaderList. That task is then stored as the header's project summary task. When no
 * task has ID 0, the header is not changed.
 */
namespace mpxj
{
    using System.Collections.Generic;
    using net.sf.mpxj;
    using net.sf.mpxj.common;
    using sal;
    
    
    internal class SummaryTaskProjectHeaderPropertyReader : ProjectHeaderPropertyReader
    {
        
        /// <summary>
        /// Built once in the constructor and reused by every Read call.
        /// </summary>
        private TaskPropertyReaderList _TaskPropertyReaderList;
        
        public SummaryTaskProjectHeaderPropertyReader()
        {
            _TaskPropertyReaderList = new TaskPropertyReaderList();
        }
        
        public override void Read(string aFileName, ProjectFile aMPXJProjectFile, global::sal.Project aProject, net.sf.mpxj.ProjectHeader aMPXJHeader, global::sal.ProjectHeader aHeader, global::sal.FinderBag aFinderBag)
        {
            net.sf.mpxj.Task mpxjProjectTask = null;
            java.util.List taskList = aMPXJProjectFile.getAllTasks();
            java.util.ListIterator iter = taskList.listIterator();
            // The search stops at the first task whose ID is 0; any later task with that ID is
            // ignored.
            while ((iter.hasNext() 
                        && (mpxjProjectTask == null)))
            {
                net.sf.mpxj.Task mpxjTask = ((net.sf.mpxj.Task)(iter.next()));
                java.lang.Number id = mpxjTask.getUniqueID();
                int uniqueIDValue = id.intValue();
                if ((uniqueIDValue == 0))
                {
                    mpxjProjectTask = mpxjTask;
                }
            }
            if ((mpxjProjectTask != null))
            {
                sal.Task projectTask = new sal.Task();
                foreach (TaskPropertyReader reader in _TaskPropertyReaderList)
                {
                    reader.Read(mpxjProjectTask, projectTask, aMPXJProjectFile, aProject, aFinderBag);
                }
                aHeader.ProjectSummaryTask = projectTask;
            }
        }
    }
}
