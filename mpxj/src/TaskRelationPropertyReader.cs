/*
 * Links a sal relation to its target task by turning the MPXJ target's unique ID into a sal
 * TaskUniqueID and looking it up through the finder bag.
 */
namespace mpxj {
         internal class TaskRelationPropertyReader : RelationPropertyReader {
              public override void Read(net.sf.mpxj.Relation aMPXJRelation, sal.Relation aRelation, sal.FinderBag aFinderBag, UniqueIDOffset aUniqueIDOffset) {
                   sal.RelationTask relationTask = null;

                   net.sf.mpxj.Task targetTask = aMPXJRelation.getTargetTask();
                   if (targetTask != null) {
                        int taskUniqueID = ((java.lang.Number)targetTask.getUniqueID()).intValue();
                        // The offset is added before lookup, e.g. MPXJ ID 5 with offset 1000 looks
                        // up task 1005.
                        taskUniqueID += aUniqueIDOffset.Value;
                        sal.TaskUniqueID aTaskUniqueID = new sal.TaskUniqueID(taskUniqueID);
                        sal.Task task = aFinderBag.TaskFinder.Find(aTaskUniqueID);
                        relationTask = new sal.RelationTask(task);
                   }

                   aRelation.Task = relationTask;
              }
         }
    }
