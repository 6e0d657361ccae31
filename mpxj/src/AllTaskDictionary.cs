/*
 * Indexes sal tasks by the integer value of their unique ID so a task can be looked up by its
 * TaskUniqueID.
 */
namespace mpxj {
         internal class AllTaskDictionary {
              private System.Collections.Generic.Dictionary<int, sal.Task> _Tasks;

              public AllTaskDictionary() {
                   _Tasks = new System.Collections.Generic.Dictionary<int, sal.Task>();
              }

              public void Add(sal.Task aTask) {
                   // Dictionary.Add throws on a duplicate unique ID, so each task ID may be added
                   // only once.
                   _Tasks.Add(aTask.UniqueID.Value, aTask);
              }

              public sal.Task Find(sal.TaskUniqueID aTaskUniqueID) {
                   sal.Task task = null;
                   // A missing ID leaves task null, so callers get null rather than an exception.
                   _Tasks.TryGetValue(aTaskUniqueID.Value, out task);
                   return task;
              }

              public System.Collections.Generic.Dictionary<int, sal.Task>.ValueCollection Values {
                   get {
                        return _Tasks.Values;
                   }
              }
         }
    }
