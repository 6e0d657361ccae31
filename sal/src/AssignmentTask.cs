/*
 * Holds a Task reference given at construction. There is no setter, so the reference stays fixed
 * for the object's life.
 */
namespace sal
{
    public class AssignmentTask
    {
        private Task _Value;

        public AssignmentTask(Task aTask)
        {
            _Value = aTask;
        }

        public Task Value
        {
            get
            {
                return _Value;
            }
        }
    }
}
