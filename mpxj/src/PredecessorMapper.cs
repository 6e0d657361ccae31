/*
 * Walks every MPXJ task and rebuilds its predecessor links against the matching sal task. Each
 * task's unique ID is shifted by the UniqueIDOffsetModel offset before lookup through the
 * FinderBag's task finder. Relations whose predecessor is an external task are queued in the
 * ExternalPredecessorList for the caller, and the rest go to a RelationReader. A sal task that the
 * finder cannot locate gets no internal relations.
 */
using System;
using System.Collections.Generic;
using net.sf.mpxj;

using java.util;

namespace mpxj
{
    internal class PredecessorMapper
    {
        /// <summary>
        /// A single RelationReader, created in the constructor, reads every internal relation for
        /// this mapper.
        /// </summary>
        private RelationReader _RelationReader;

        public
            PredecessorMapper()
        {


            _RelationReader = new RelationReader();
        }

        public
            void Map(net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag, UniqueIDOffsetModel aUniqueIDOffsetModel, ExternalPredecessorList aExternalPredecessorList)
        {

            java.util.List valueList = aMPXJProjectFile.getAllTasks();
            java.util.ListIterator valueIterator = valueList.listIterator();

            while (valueIterator.hasNext())
            {

                ///////////////////////////////////////
                // Various assignments
                net.sf.mpxj.Task valueTask = valueIterator.next() as net.sf.mpxj.Task;

                int taskUniqueID = ((java.lang.Number)valueTask.getUniqueID()).intValue();

                // A task with unique ID 0 is skipped entirely, so its predecessors are never
                // mapped.
                if (taskUniqueID == 0)
                {
                    continue;
                }

                bool valueExternal = valueTask.getExternalTask();
                int subprojectOffset = 0;

                // A missing subproject offset counts as 0.
                if(valueTask.getSubprojectTasksUniqueIDOffset()!=null)
                {
                    subprojectOffset = ((java.lang.Number)valueTask.getSubprojectTasksUniqueIDOffset()).intValue();
                }

                // Non-external tasks always pass this test; external tasks pass only when they
                // carry a nonzero subproject offset.
                if ((valueExternal == false) || (valueExternal == true && subprojectOffset != 0))
                {

                    // We only want to create Predecessors when we are dealing with objects
                    // in this subproject, not this project


                    ///////////////////////////////////////
                    // Update Task UID
                    taskUniqueID += aUniqueIDOffsetModel.UniqueIDOffset.Value;

                    ///////////////////////////////////////
                    // Find Task
                    sal.Task successorTask;

                    // For example, MPXJ unique ID 12 with an offset of 1000 is looked up as 1012.
                    sal.TaskUniqueID valueUniqueID = new sal.TaskUniqueID(taskUniqueID);
                    successorTask = aFinderBag.TaskFinder.Find(valueUniqueID);



                    ///////////////////////////////////////
                    java.util.List predecessors = valueTask.getPredecessors();

                    if(predecessors!=null)
                    {
                    // The size is read once into i, and j counts from 0 up to it.
                    for (int i = predecessors.size(), j = 0; j != i; ++j)
                    {

                        net.sf.mpxj.Relation valueRelation = (net.sf.mpxj.Relation)predecessors.get(j);
                        net.sf.mpxj.Task predecessorTask = valueRelation.getTargetTask();


                        // This test runs before the null check on successorTask, so an external
                        // predecessor is queued even when the successor was not found, with Task
                        // set to null.
                        if (predecessorTask.getExternalTask())
                        {
                            ExternalPredecessor valueExternalPredecessor = new ExternalPredecessor();

                            valueExternalPredecessor.Task = successorTask;
                            valueExternalPredecessor.MPXJRelation = valueRelation;

                            aExternalPredecessorList.Add(valueExternalPredecessor);
                        }
                        else if (successorTask != null)
                        {
                            // Reached only for a non-external predecessor of a found successor.
                            // Both the MPXJ task and its sal counterpart, plus the offset model,
                            // are passed to the shared reader.
                            _RelationReader.Read(
                                aMPXJProjectFile, aProject,
                                valueTask,
                                successorTask,

                                aFinderBag,
                                aUniqueIDOffsetModel,
                                valueRelation);
                        }

                    }

                    }
                }
            }
        }
    }
}
