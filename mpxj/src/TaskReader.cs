/*
 * Builds the sal task tree for one MPXJ project file, recursing down from the file's root task.
 * Each task is filled by every reader in TaskPropertyReaderList. Its unique ID is then shifted by
 * the model's offset, and the task is registered in the all-task dictionary and the task finder
 * before its own children are read. Tasks linked to a subproject hand off to SubProjectReader,
 * which receives the same shared collections.
 */
using System.Collections.Generic;

namespace mpxj
{
    internal class TaskReader
    {
        /// <summary>
        /// Holds the property readers applied, in list order, to every task created here.
        /// </summary>
        private TaskPropertyReaderList _TaskPropertyReaderList;

        public TaskReader()
        {
            _TaskPropertyReaderList = new TaskPropertyReaderList();
        }

        private sal.Task readTask(net.sf.mpxj.Task aMPXJTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag, UniqueIDOffsetModel aUniqueIDOffsetModel, sal.TaskOutlineLevel aOutlineLevel, AllTaskDictionary aAllTaskDictionary, ExternalPredecessorList aExternalPredecessorList, LocationResourcePoolDictionary aResourcePoolDictionary, sal.Project aMasterProject)
        {
            sal.Task rSALTask = null;

            bool aTaskCanBeCreated = true;
            // A task counts as a subproject only when it has both a nonzero subproject unique ID
            // offset and a SubProject object.
            bool aTaskIsSubproject = aMPXJTask.getSubprojectTasksUniqueIDOffset().intValue() != 0 && aMPXJTask.getSubProject() != null;

            if (aTaskCanBeCreated || aTaskIsSubproject)
            {
                rSALTask = new sal.Task();

                foreach (TaskPropertyReader reader in _TaskPropertyReaderList)
                {
                    reader.Read(aMPXJTask, rSALTask, aMPXJProjectFile, aProject, aFinderBag);
                }

                // Relies on a property reader having set UniqueID; for example, ID 5 with offset
                // 1000 becomes 1005.
                int uID = rSALTask.UniqueID.Value + aUniqueIDOffsetModel.UniqueIDOffset.Value;                
                rSALTask.Project = new sal.TaskProject(aProject);
                rSALTask.UniqueID = new sal.TaskUniqueID(uID);
                // A new level object is created from the value, so tasks do not share the caller's
                // instance.
                rSALTask.OutlineLevel = new sal.TaskOutlineLevel(aOutlineLevel.Value);

                if (aTaskIsSubproject)
                {
                    net.sf.mpxj.SubProject mpxjSubProject = aMPXJTask.getSubProject();
                    SubProjectReader subProjectReader = new SubProjectReader();
                    // The subproject reader receives this task, the same outline level and the
                    // shared dictionaries and lists.
                    rSALTask.SubProject = subProjectReader.Read(aUniqueIDOffsetModel, aOutlineLevel, rSALTask, aProject, mpxjSubProject, aAllTaskDictionary, aExternalPredecessorList, aResourcePoolDictionary, aMasterProject);
                }
            }


            return rSALTask;
        }

        private sal.Set<sal.Task> readChildTasks(sal.Task aParentTask, net.sf.mpxj.Task aMPXJTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag, UniqueIDOffsetModel aUniqueIDOffsetModel, sal.TaskOutlineLevel aOutlineLevel, AllTaskDictionary aAllTaskDictionary, ExternalPredecessorList aExternalPredecessorList, LocationResourcePoolDictionary aResourcePoolDictionary, sal.Project aMasterProject)
        {
            sal.Set<sal.Task> rChildSALTasks = new sal.Set<sal.Task>();

            java.util.List mpxjChildTasks = aMPXJTask.getChildTasks();
            java.util.ListIterator iter = mpxjChildTasks.listIterator();
            // Children sit one level below their parent; for example, level 1 yields 2.
            sal.TaskOutlineLevel newOutlineLevel = aOutlineLevel;
            if (mpxjChildTasks.size() > 0)
            {
                newOutlineLevel = new sal.TaskOutlineLevel(aOutlineLevel.Value + 1);
            }
            while (iter.hasNext())
            {
                net.sf.mpxj.Task ct = iter.next() as net.sf.mpxj.Task;
                sal.Task mychild = readTask(ct, aMPXJProjectFile, aProject, aFinderBag, aUniqueIDOffsetModel, newOutlineLevel, aAllTaskDictionary, aExternalPredecessorList, aResourcePoolDictionary, aMasterProject);
                if (mychild != null)
                {
                    // Top-level tasks get no Parent, because Read passes a null parent.
                    if (aParentTask != null)
                    {
                        mychild.Parent = new sal.TaskParent(aParentTask);
                    }
                    // Registration happens before recursion, so a parent is in the dictionary and
                    // finder ahead of its children.
                    aAllTaskDictionary.Add(mychild);
                    aFinderBag.TaskFinder.Add(mychild);
                    rChildSALTasks.Add(mychild);
                    // Only tasks whose IsSubProject is still null are descended into; other tasks
                    // get no ChildTasks from this reader.
                    if (mychild.IsSubProject == null)
                    {
                        mychild.ChildTasks = readChildTasks(mychild, ct, aMPXJProjectFile, aProject, aFinderBag, aUniqueIDOffsetModel, newOutlineLevel, aAllTaskDictionary, aExternalPredecessorList, aResourcePoolDictionary, aMasterProject);
                    }
                    
                }
            }

            return rChildSALTasks;
        }

        /// <summary>
        /// Treats the first task of getAllTasks as the root; the root itself is not converted, only
        /// its descendants. aOutlineLevel is the root's level, so its direct children get one more.
        /// </summary>
        public sal.Set<sal.Task> Read(net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag, UniqueIDOffsetModel aUniqueIDOffsetModel, sal.TaskOutlineLevel aOutlineLevel, AllTaskDictionary aAllTaskDictionary, ExternalPredecessorList aExternalPredecessorList, LocationResourcePoolDictionary aResourcePoolDictionary, sal.Project aMasterProject)
        {
            net.sf.mpxj.Task mpxjRoot = (net.sf.mpxj.Task)aMPXJProjectFile.getAllTasks().get(0);
            sal.Task parent = null;
            sal.Set<sal.Task> rChildren = readChildTasks(parent, mpxjRoot, aMPXJProjectFile, aProject, aFinderBag, aUniqueIDOffsetModel, aOutlineLevel, aAllTaskDictionary, aExternalPredecessorList, aResourcePoolDictionary, aMasterProject);
            return rChildren;
        }
    }
}
