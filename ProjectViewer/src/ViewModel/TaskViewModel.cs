/*
 * Presents one MppTask to the task sheet, Gantt chart and task details views. Most properties read
 * the wrapped task on every get. Offset and Length turn its dates into bar positions counted from
 * the project start, at 20 per day. ToString builds the text that the copy commands put on the
 * clipboard. The four-argument constructor recurses through ChildTasks, giving every task in the
 * tree the same project dates and the same TasksViewModel as Parent.
 */
using ProjectLibrary.Mpp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Input;

namespace ProjectViewer.ViewModel
{
    /// <summary>
    /// Wraps one MppTask. The three-argument constructor builds a task with its resources and no
    /// children. The four-argument one builds the whole subtree.
    /// </summary>
    public class TaskViewModel : WorkspaceViewModel
    {
        /// <summary>
        /// Wraps each non-null assigned resource in a ResourceViewModel with the project dates;
        /// those resource view models get no Parent. DisplayName is the task name at construction
        /// time.
        /// </summary>
        public TaskViewModel(DateTime projectStartDate, DateTime projectFinishDate, MppTask mppTask)
        {
            _projectStartDate = projectStartDate;
            _projectFinishDate = projectFinishDate;
            ChildTasks = new List<TaskViewModel>();
            Resources = new List<ResourceViewModel>();

            // Copies the multi-line summary built by ToString.
            CopyToClipboard = new RelayCommand((param) => System.Windows.Clipboard.SetText(this.ToString()));
            this.DisplayName = mppTask.Name;
            _mppTask = mppTask;
            foreach (var assignedResource in mppTask.Resources)
            {
                if (assignedResource != null)
                    Resources.Add(new ResourceViewModel(_projectStartDate, _projectFinishDate, assignedResource));
            }
        }

        private MppTask _mppTask = null;
        /// <summary>
        /// Internal access to the wrapped task, used by ToString for the custom field lists.
        /// </summary>
        internal MppTask Task
        {
            get
            {
                return _mppTask;
            }

            private set
            {
                _mppTask = value;
            }
        }

        /// <summary>
        /// Runs the three-argument constructor first, so the lists and resources exist before
        /// children are added. At every depth, Parent is the sheet, not the parent task.
        /// </summary>
        public TaskViewModel(DateTime projectStartDate, DateTime projectFinishDate, MppTask mppTask, TasksViewModel parent)
            : this(projectStartDate, projectFinishDate, mppTask)
        {
            this.Parent = parent;
            foreach (var childTask in mppTask.ChildTasks)
            {
                ChildTasks.Add(new TaskViewModel(_projectStartDate, _projectFinishDate, childTask, parent));
            }
        }

        public ICommand CopyToClipboard { get; private set; }

        private DateTime _projectStartDate;
        private DateTime _projectFinishDate;

        public long Id
        {
            get
            {
                return _mppTask.Id;
            }
        }

        public long UniqueId
        {
            get
            {
                return _mppTask.UniqueId;
            }
        }

        public String Name
        {
            get
            {
                return _mppTask.Name;
            }
        }

        public DateTime? StartDate
        {
            get
            {
                return _mppTask.StartDate;
            }
        }

        public DateTime? FinishDate
        {
            get
            {
                return _mppTask.FinishDate;
            }
        }

        /// <summary>
        /// Days from the project start to the task start, times 20; Subtract(...).Days drops
        /// partial days. Example: project start 1 March, task start 4 March gives 3 days, so 60. A
        /// task with no start date gets 20, as if it started one day in.
        /// </summary>
        public int Offset
        {
            get
            {
                return (StartDate.HasValue ? (StartDate.Value.Subtract(_projectStartDate).Days) * 20 : 20);
            }
        }

        /// <summary>
        /// Whole days from start to finish, counting both ends, times 20. Example: start 4 March,
        /// finish 6 March gives 2 + 1 = 3, so 60. A task that starts and finishes on the same day
        /// gives 20. With no finish date the length is 20.
        /// </summary>
        public int Length
        {
            get
            {
                return (FinishDate.HasValue ? (FinishDate.Value.Subtract(StartDate.Value).Days + 1) * 20 : 20); ;
            }
        }

        public DateTime? ActualStartDate
        {
            get
            {
                return _mppTask.ActualStartDate;
            }
        }

        public DateTime? ActualFinishDate
        {
            get
            {
                return _mppTask.ActualFinishDate;
            }
        }

        public DateTime? ConstraintDate
        {
            get
            {
                return _mppTask.ConstraintDate;
            }
        }

        public TimeSpan Duration
        {
            get
            {
                return _mppTask.Duration;
            }
        }

        public List<ResourceViewModel> _resources;
        public List<ResourceViewModel> Resources
        {
            get
            {
                return _resources;
            }

            private set
            {
                _resources = value;
            }
        }

        public List<TaskViewModel> _childTasks;
        public List<TaskViewModel> ChildTasks
        {
            get
            {
                return _childTasks;
            }

            private set
            {
                _childTasks = value;
            }
        }

        public List<long> PredecessorTaskIds
        {
            get
            {
                return _mppTask.PredecessorTaskIds;
            }
        }
        /// <summary>
        /// Predecessor ids joined with a comma and space, for example 3, 7; empty when there are
        /// none.
        /// </summary>
        public string PredecessorTaskIdsString
        {
            get
            {
                return string.Join(", ", PredecessorTaskIds);
            }
        }

        public long ParentTaskId
        {
            get
            {
                return _mppTask.ParentTaskId;
            }
        }
        /// <summary>
        /// Joins resource names with a comma and space, for example A, B; empty when the task has
        /// no resources.
        /// </summary>
        public string ResourceNames
        {
            get
            {
                string resourceNames = string.Empty;
                foreach (var resource in _resources)
                {
                    resourceNames += (resourceNames.Length > 0 ? ", " : "") + resource.Name;
                }
                return resourceNames;
            }

        }

        public double PercentageComplete
        {
            get
            {
                return _mppTask.PercentageComplete;
            }
        }

        public MppPriority Priority
        {
            get
            {
                return _mppTask.Priority;
            }
        }

        public string Notes
        {
            get
            {
                return _mppTask.Notes;
            }
        }

        public MppConstraintType ConstraintType
        {
            get
            {
                return _mppTask.ConstraintType;
            }
        }

        public List<string> CustomFields
        {
            get { return _mppTask.CustomFields; }
        }

        /// <summary>
        /// Notes count as present only when they are non-null and non-empty.
        /// </summary>
        public bool HasNotes
        {
            get
            {
                return !String.IsNullOrEmpty(Notes);
            }
        }

        /// <summary>
        /// True when the finish date is before today's date and the task is not exactly 100 percent
        /// complete. A task due today is not yet late, and one with no finish date never is.
        /// </summary>
        public bool InCompletePassedFinishDate
        {
            get { return (_mppTask.FinishDate.HasValue && _mppTask.FinishDate.Value < DateTime.Today) && (_mppTask.PercentageComplete != 100); }
        }

        /// <summary>
        /// Builds one line per field in a fixed order, ending with the enterprise custom fields and
        /// the custom fields, each joined with commas. Null dates print as empty text, because a
        /// Nullable with no value returns an empty string from ToString.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("Name = {0}", Name)
                .AppendLine()
                .AppendFormat("ID = {0}", this.Id)
                .AppendLine()
                .AppendFormat("Parent Task Id = {0}", ParentTaskId)
                .AppendLine()
                .AppendFormat("% Complete = {0}", PercentageComplete)
                .AppendLine()
                .AppendFormat("Start Date = {0}", StartDate.ToString())
                .AppendLine()
                .AppendFormat("Finish Date = {0}", FinishDate.ToString())
                .AppendLine()
                .AppendFormat("Actual Start Date = {0}", ActualStartDate.ToString())
                .AppendLine()
                .AppendFormat("Actual Finish Date = {0}", ActualFinishDate.ToString())
                .AppendLine()
                .AppendFormat("Duration = {0}", Duration.ToString())
                .AppendLine()
                .AppendFormat("Predecessor Task Ids  = {0}", PredecessorTaskIdsString)
                .AppendLine()
                .AppendFormat("Notes = {0}", Notes)
                .AppendLine()
                .AppendFormat("Priority = {0}", Priority.ToString())
                .AppendLine()
                .AppendFormat("Unique Id = {0}", UniqueId)
                .AppendLine()
                .AppendFormat("Enterprise custom fields = {0}", string.Join(", ", Task.EnterpriseCustomFields.ToArray()))
                .AppendLine()
                .AppendFormat("Custom fields = {0}", string.Join(", ", Task.CustomFields.ToArray()));

            return sb.ToString();
        }
    }
}
