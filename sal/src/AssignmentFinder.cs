namespace sal
{
    /// <summary>
    /// Lookup of a project's assignments; it answers from the project's assignment set.
    /// </summary>
    public class AssignmentFinder
    {
        private Project _Project;

        public AssignmentFinder(Project aProject)
        {
            _Project = aProject;
        }
    }
}
