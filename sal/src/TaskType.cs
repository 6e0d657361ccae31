/*
 * CalculatedField holding a task's type as a sal.tasktype.Enumeration object, so any subclass of
 * that type can be stored here.
 */
namespace sal
{
    public class TaskType : CalculatedField
    {
        private sal.tasktype.Enumeration _Value;

        public TaskType(sal.tasktype.Enumeration aValue)
        {
            _Value = aValue;
        }

        public sal.tasktype.Enumeration Value
        {
            get { return _Value; }
        }
    }
}
