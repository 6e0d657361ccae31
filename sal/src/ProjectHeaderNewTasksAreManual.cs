namespace sal
{
    /// <summary>
    /// Immutable wrapper for whether new tasks are created manually scheduled.
    /// </summary>
    public class ProjectHeaderNewTasksAreManual
    {
        private bool _Value;

        public ProjectHeaderNewTasksAreManual(bool aBool)
        {
            _Value = aBool;
        }

        public bool Value
        {
            get { return _Value; }
        }
    }
}
