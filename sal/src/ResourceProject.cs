/*
 * CalculatedField subclass holding a Project reference that the constructor sets once and that is
 * read-only afterwards.
 */
namespace sal
{
    public class ResourceProject : CalculatedField
    {
        private Project _Value;

        public ResourceProject(Project aProject)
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
