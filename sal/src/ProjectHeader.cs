/*
 * Holds a project's header data: baseline and current dates and duration, file name, hours per
 * day, the manual-task setting, status and modification dates, and the project summary task and
 * resource. Every member is read and replaced through plain get and set accessors with no
 * validation. No constructor is declared, so a new header has all of them null until set.
 */
namespace sal
{
    public class ProjectHeader
    {
        /// <summary>
        /// Summary task and resource are held as full Task and Resource objects rather than
        /// single-value wrappers like the fields below.
        /// </summary>
        private Task _ProjectSummaryTask;
        private Resource _ProjectSummaryResource;

        /// <summary>
        /// Each wrapper is independent: setting Duration, for example, changes neither StartDate
        /// nor FinishDate.
        /// </summary>
        private ProjectHeaderBaselineDuration _BaselineDuration;
        private ProjectHeaderBaselineFinishDate _BaselineFinishDate;
        private ProjectHeaderBaselineStartDate _BaselineStartDate;
        private ProjectHeaderDuration _Duration;
        private ProjectHeaderFileName _FileName;
        private ProjectHeaderFinishDate _FinishDate;
        private ProjectHeaderHoursPerDay _HoursPerDay;
        private ProjectHeaderNewTasksAreManual _NewTasksAreManual;
        private ProjectHeaderStartDate _StartDate;
        private ProjectHeaderStatusDate _StatusDate;
        private ProjectHeaderLastModificationDate _LastModificationDate;

        public ProjectHeaderBaselineDuration BaselineDuration
        {
            get { return _BaselineDuration; }
            set { _BaselineDuration = value; }
        }

        public ProjectHeaderBaselineFinishDate BaselineFinishDate
        {
            get { return _BaselineFinishDate; }
            set { _BaselineFinishDate = value; }
        }

        public ProjectHeaderBaselineStartDate BaselineStartDate
        {
            get { return _BaselineStartDate; }
            set { _BaselineStartDate = value; }
        }

        public ProjectHeaderDuration Duration
        {
            get { return _Duration; }
            set { _Duration = value; }
        }

        public ProjectHeaderFileName FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }

        public ProjectHeaderFinishDate FinishDate
        {
            get { return _FinishDate; }
            set { _FinishDate = value; }
        }

        public ProjectHeaderHoursPerDay HoursPerDay
        {
            get { return _HoursPerDay; }
            set { _HoursPerDay = value; }
        }

        public ProjectHeaderLastModificationDate LastModificationDate
        {
            get { return _LastModificationDate; }
            set { _LastModificationDate = value; }
        }

        public ProjectHeaderNewTasksAreManual NewTasksAreManual
        {
            get { return _NewTasksAreManual; }
            set { _NewTasksAreManual = value; }
        }

        public ProjectHeaderStartDate StartDate
        {
            get { return _StartDate; }
            set { _StartDate = value; }
        }

        public ProjectHeaderStatusDate StatusDate
        {
            get { return _StatusDate; }
            set { _StatusDate = value; }
        }

        /// <summary>
        /// Returns whatever was last assigned, or null if nothing was.
        /// </summary>
        public Resource ProjectSummaryResource
        {
            get { return (_ProjectSummaryResource); }
            set { _ProjectSummaryResource = value; }
        }

        public Task ProjectSummaryTask
        {
            get { return (_ProjectSummaryTask); }
            set { _ProjectSummaryTask = value; }
        }
    }
}
