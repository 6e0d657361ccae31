/*
 * CalculatedField holding the Project a task refers to as its subproject, fixed at construction.
 */
namespace sal
{
    public class TaskSubProject : CalculatedField
    {
        private Project _Value;
        public TaskSubProject(Project aProject)
        {
            _Value = aProject;
        }
        public Project Value
        {
            get { return _Value; }
        }
    }
}
