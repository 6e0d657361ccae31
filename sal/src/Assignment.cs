/*
 * Mutable record tying an assignment to its project, resource and task, and holding its overtime
 * work and work contour. Each part is its own wrapper type, stored by reference and replaced
 * through a plain setter with no checks.
 */
namespace sal
{
    public class Assignment
    {
        private AssignmentProject _Project;
        private AssignmentResource _Resource;
        private AssignmentTask _Task;
        private AssignmentOvertimeWork  _OvertimeWork;
        private AssignmentWorkContour _WorkContour;

        /// <summary>
        /// Leaves every part null; callers fill them in through the setters before anything reads
        /// them.
        /// </summary>
        public Assignment()
        {
        }

        public AssignmentProject Project
        {
            get { return _Project; }
            set { _Project = value; }
        }

        public AssignmentResource Resource
        {
            get { return _Resource; }
            set { _Resource = value; }
        }

        public AssignmentTask Task
        {
            get { return _Task; }
            set { _Task = value; }
        }

        public AssignmentOvertimeWork OvertimeWork
        {
            get { return _OvertimeWork; }
            set { _OvertimeWork = value; }
        }

        public AssignmentWorkContour WorkContour
        {
            get { return _WorkContour; }
            set { _WorkContour = value; }
        }
    }
}
