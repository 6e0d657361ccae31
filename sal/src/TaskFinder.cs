using System.Collections.Generic;

namespace sal
{
    public class TaskFinder
    {
        private Dictionary<int, Task> _TaskByUniqueID;

        public TaskFinder()
        {
            _TaskByUniqueID = new Dictionary<int, Task>();
        }

        public void Add(Task aTask)
        {
            _TaskByUniqueID.Add(aTask.UniqueID.Value, aTask);
        }

        public Task Find(TaskUniqueID aUniqueID)
        {
            Task task = null;
            _TaskByUniqueID.TryGetValue(aUniqueID.Value, out task);

            return task;
        }
    }
}
