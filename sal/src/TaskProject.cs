/*
 * CalculatedField subclass holding a Project reference set by the constructor and exposed
 * read-only.
 */
namespace sal
{
    public class TaskProject : CalculatedField
    {
        private Project _Value;

        public TaskProject(Project aProject)
        {
            _Value = aProject;
        }

        public Project Value
        {
            get
            {
                return _Value;
            }
        }
    }
}
