/*
 * Applies an MPXJ filter to a set of sal tasks by reopening the source MPP file with MPXJ and
 * matching tasks by unique ID. ExecuteFilter flattens the input task tree twice: once into the
 * MPXJ tasks looked up by ID in the reopened file, and once into the sal tasks themselves. It then
 * evaluates the filter on each MPXJ task and maps every hit back to the sal task with the same
 * unique ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace mpxj
{
    public class FilterEvaluator : sal.IFilterEval 
    {
        /// <summary>
        /// Reads the MPP file with note formatting preserved; nothing here catches read errors, so
        /// they propagate to the caller.
        /// </summary>
        private net.sf.mpxj.ProjectFile OpenProjectFile(string fileName)
        {
            net.sf.mpxj.mpp.MPPReader r = new net.sf.mpxj.mpp.MPPReader();
            r.setPreserveNoteFormatting(true);
            java.io.File file = new java.io.File(fileName);
            return r.read(file);
        }

        public sal.Set<sal.Task> ExecuteFilter(string fileName, sal.Set<sal.Task> inputTasks, sal.FilterItem filter)
        {
            OpenProjectFile(fileName);
            sal.Set<sal.Task> matchingTasks = new sal.Set<sal.Task>();
            net.sf.mpxj.ProjectFile mpxjProject = OpenProjectFile(fileName);

            List<net.sf.mpxj.Task> mpxjTasks = new List<net.sf.mpxj.Task>();
            List<sal.Task> salTasks = new List<sal.Task>();
            net.sf.mpxj.Filter mpxjFilter = filter.FilterData as net.sf.mpxj.Filter;
            // FilterData must hold an MPXJ Filter; null or any other object type returns an empty
            // set.
            if (mpxjFilter == null)
            {
                return matchingTasks;
            }
            // Both flattenings walk the same tree in the same depth-first order, with each parent
            // before its children.
            FlattenMPXJTask(inputTasks.ToList<sal.Task>(), ref mpxjTasks, mpxjProject);
            FlattenSALTasks(inputTasks.ToList<sal.Task>(), ref salTasks);

            foreach (var mpxjTask in mpxjTasks)
            {
                if (mpxjFilter.evaluate(mpxjTask, null))
                {
                    // Matches the sal UniqueID against the MPXJ unique ID; with no match
                    // FirstOrDefault yields null, and that null is still added.
                    var correspondingSalTask = salTasks.Where(p => p.UniqueID.Value == mpxjTask.getUniqueID().intValue()).FirstOrDefault();
                    matchingTasks.Add(correspondingSalTask);
                }
            }

            return matchingTasks;
        }

        private void FlattenSALTasks(List<sal.Task> tasks, ref List<sal.Task> salTasks)
        {
            foreach (var task in tasks)
            {
                salTasks.Add(task);
                if (task.ChildTasks != null && task.ChildTasks.Count > 0)
                {
                    FlattenSALTasks(task.ChildTasks.ToList<sal.Task>(), ref salTasks);
                }
            }
        }

        /// <summary>
        /// Looks up each sal task's MPXJ counterpart by unique ID and recurses into child tasks
        /// depth-first, mirroring FlattenSALTasks.
        /// </summary>
        private void FlattenMPXJTask(List<sal.Task> tasks, ref List<net.sf.mpxj.Task> mpxjTasks, net.sf.mpxj.ProjectFile projectFile)
        {
            foreach (var task in tasks)
            {

                java.lang.Integer id = new java.lang.Integer(task.UniqueID.Value);
                mpxjTasks.Add(projectFile.getTaskByUniqueID(id));
                if (task.ChildTasks != null && task.ChildTasks.Count > 0)
                {
                    FlattenMPXJTask(task.ChildTasks.ToList<sal.Task>(), ref mpxjTasks, projectFile);
                }
            }
        }

        private void ExecuteFilter(List<net.sf.mpxj.Task> tasks, net.sf.mpxj.Filter mpxjFilter, sal.Set<sal.Task> inputTasks, sal.Set<sal.Task> matchingTasks)
        {
            foreach (var mpxjTask in tasks)
            {
                if (mpxjFilter.evaluate(mpxjTask, null))
                {
                    matchingTasks.Add(inputTasks.Where(p => p.UniqueID.Value == mpxjTask.getUniqueID().intValue()).FirstOrDefault());
                }
            }

        }

        public sal.Set<sal.Task> ExecuteFilter(sal.Set<sal.Task> inputTasks, sal.FilterItem filter)
        {
            throw new NotSupportedException();
        }
    }
}
