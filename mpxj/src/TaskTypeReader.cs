/*
 * Sets every task's Type from the MPXJ task type, translated to a sal enumeration by
 * TaskTypeFactory.
 */
using System;
using net.sf.mpxj;
using sal.tasktype;

namespace mpxj
{
    internal class TaskTypeReader : TaskPropertyReader
    {
        private TaskTypeFactory _Factory;

        public TaskTypeReader()
        {
            _Factory = new TaskTypeFactory();
        }

        public override void Read(Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
        {
            Enumeration value = _Factory.Make(aMPXJTask.getType());
            // Unlike the optional fields, Type is always assigned and never left null.
            aTask.Type = new sal.TaskType(value);
        }
    }
}
