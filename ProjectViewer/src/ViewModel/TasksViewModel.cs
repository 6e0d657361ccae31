/*
 * Holds the project's top-level tasks and swaps the bound Tasks list between the full set and
 * several filtered views: completed, not completed, finishing today, finishing tomorrow, or
 * matching a name search. Each filter starts again from _allTasks, so filters never stack. Each
 * kept task is a fresh clone, and a recursive helper adds to it only the descendants that matched,
 * leaving the view models in _allTasks untouched. A task is kept when it matches itself or when
 * any of its descendants does. Setting Tasks raises a change notification so bound views refresh.
 */
using System.Collections.Generic;
using ProjectLibrary.Mpp;
using System;

namespace ProjectViewer.ViewModel
{
    public class TasksViewModel : WorkspaceViewModel
    {
        DateTime _projectStartDate, _projectFinishDate;
        public TasksViewModel(DateTime? projectStartDate, DateTime? projectFinishDate, List<MppTask> mppTasks)
        {
            // A missing date becomes default(DateTime), the earliest representable value, rather
            // than staying null.
            _projectStartDate = projectStartDate.GetValueOrDefault();
            _projectFinishDate = projectFinishDate.GetValueOrDefault();
            this.DisplayName = "Tasks";
            this.Tasks = new List<TaskViewModel>();
            _allTasks = new List<TaskViewModel>();
            // Only these top-level view models get this instance as their parent; the clones made
            // by the filters are built without one.
            foreach (MppTask x in mppTasks)
                _allTasks.Add(new TaskViewModel(_projectStartDate, _projectFinishDate, x, this));
            // Tasks and _allTasks now refer to the same list, and ShowAll later reassigns that
            // list unchanged.
            this.Tasks = _allTasks;
        }

        private List<TaskViewModel> _allTasks;

        private List<TaskViewModel> _tasks;
        public List<TaskViewModel> Tasks
        {
            get { return _tasks; }
            set
            {
                _tasks = value;
                OnPropertyChanged("Tasks");
            }
        }

        public void ShowCompleted()
        {
            List<TaskViewModel> filteredTasks = new List<TaskViewModel>();
            foreach (TaskViewModel task in _allTasks)
            {
                TaskViewModel clonedTask = new TaskViewModel(_projectStartDate, _projectFinishDate, task.Task);
                // The helper runs first and fills the clone's children even when the task itself
                // is 100% complete; for example, a 40% parent whose child is 100% complete is kept
                // with that child under it.
                if (filterCompletedTasks(clonedTask) || task.PercentageComplete == 100)
                    filteredTasks.Add(clonedTask);
            }
            this.Tasks = filteredTasks;
        }

        public void ShowCompletingTomorrow()
        {
            List<TaskViewModel> filteredTasks = new List<TaskViewModel>();
            foreach (TaskViewModel task in _allTasks)
            {
                TaskViewModel clonedTask = new TaskViewModel(_projectStartDate, _projectFinishDate, task.Task);
                // Any finish time during tomorrow matches.
                if (filterCompletingTomorrow(clonedTask) || (task.FinishDate.HasValue && task.FinishDate.Value.Date == DateTime.Today.AddDays(1)))
                    filteredTasks.Add(clonedTask);
            }
            this.Tasks = filteredTasks;
        }

        public void ShowCompletingToday()
        {
            List<TaskViewModel> filteredTasks = new List<TaskViewModel>();
            foreach (TaskViewModel task in _allTasks)
            {
                TaskViewModel clonedTask = new TaskViewModel(_projectStartDate, _projectFinishDate, task.Task);
                if (filterCompletingToday(clonedTask) || (task.FinishDate.HasValue && task.FinishDate.Value.Date == DateTime.Today))
                    filteredTasks.Add(clonedTask);
            }
            this.Tasks = filteredTasks;
        }

        public void ShowInCompleted()
        {
            List<TaskViewModel> filteredTasks = new List<TaskViewModel>();
            foreach (TaskViewModel task in _allTasks)
            {
                TaskViewModel clonedTask = new TaskViewModel(_projectStartDate, _projectFinishDate, task.Task);
                // This mirrors ShowCompleted: a 100% parent with a 40% child is kept and shows
                // only that child.
                if (filterInCompletedTasks(clonedTask) || task.PercentageComplete < 100)
                    filteredTasks.Add(clonedTask);
            }
            this.Tasks = filteredTasks;
        }

        public void ShowAll()
        {
            // Restores the unfiltered list instance; the clones from the last filter are dropped.
            this.Tasks = _allTasks;
        }

        /// <summary>
        /// Visits every child of task, builds a view model for each one, recurses into it, and adds
        /// it to task.ChildTasks when it or any of its own descendants finishes today. A task with
        /// no children returns false, which leaves the decision to its own finish date.
        /// </summary>
        private bool filterCompletingToday(TaskViewModel task)
        {
            bool foundChildTask = false;

            foreach (MppTask x in task.Task.ChildTasks)
            {
                TaskViewModel childTask = new TaskViewModel(_projectStartDate, _projectFinishDate, x);
                // Comparing .Date ignores the time of day, so a finish at 23:59 today matches.
                if (filterCompletingToday(childTask) || (x.FinishDate.HasValue && x.FinishDate.Value.Date == DateTime.Today))
                {
                    task.ChildTasks.Add(childTask);
                    foundChildTask = true;
                }
            }

            return foundChildTask;
        }

        private bool filterInCompletedTasks(TaskViewModel task)
        {
            bool foundChildTask = false;

            foreach (MppTask x in task.Task.ChildTasks)
            {
                TaskViewModel childTask = new TaskViewModel(_projectStartDate, _projectFinishDate, x);
                if (filterInCompletedTasks(childTask) || x.PercentageComplete < 100)
                {
                    task.ChildTasks.Add(childTask);
                    foundChildTask = true;
                }
            }

            return foundChildTask;
        }

        private bool filterCompletedTasks(TaskViewModel task)
        {
            bool foundChildTask = false;

            foreach (MppTask x in task.Task.ChildTasks)
            {
                TaskViewModel childTask = new TaskViewModel(_projectStartDate, _projectFinishDate, x);
                if (filterCompletedTasks(childTask) || x.PercentageComplete == 100)
                {
                    task.ChildTasks.Add(childTask);
                    foundChildTask = true;
                }
            }

            return foundChildTask;
        }

        private bool filterCompletingTomorrow(TaskViewModel task)
        {
            bool foundChildTask = false;

            foreach (MppTask x in task.Task.ChildTasks)
            {
                TaskViewModel childTask = new TaskViewModel(_projectStartDate, _projectFinishDate, x);
                if (filterCompletingTomorrow(childTask) || (x.FinishDate.HasValue && x.FinishDate.Value.Date == DateTime.Today.AddDays(1)))
                {
                    task.ChildTasks.Add(childTask);
                    foundChildTask = true;
                }
            }

            return foundChildTask;
        }

        internal void Search(string searchText)
        {
            List<TaskViewModel> filteredTasks = new List<TaskViewModel>();
            foreach (TaskViewModel task in _allTasks)
            {
                TaskViewModel clonedTask = new TaskViewModel(_projectStartDate, _projectFinishDate, task.Task);
                // A root is kept when its own name, or the name of any of its descendants,
                // contains searchText.
                if (Search(clonedTask, searchText) || (!String.IsNullOrEmpty(task.Name) && task.Name.Contains(searchText)))
                    filteredTasks.Add(clonedTask);
            }
            this.Tasks = filteredTasks;
        }

        /// <summary>
        /// Unlike the other helpers, this one also tests the task's own name, ignoring case, so a
        /// child whose name contains the text is kept even when none of its descendants match.
        /// </summary>
        private bool Search(TaskViewModel task, string searchText)
        {
            bool foundChildTask = false;
            if (!String.IsNullOrEmpty(task.Name) && task.Name.IndexOf(searchText, System.StringComparison.OrdinalIgnoreCase) >= 0)
                foundChildTask = true;

            foreach (MppTask x in task.Task.ChildTasks)
            {
                TaskViewModel childTask = new TaskViewModel(_projectStartDate, _projectFinishDate, x);
                if (Search(childTask, searchText))
                {
                    task.ChildTasks.Add(childTask);
                    foundChildTask = true;
                }
            }

            return foundChildTask;
        }

        public override string ToString()
        {
            // List<T> does not override ToString, so this returns the list's type name.
            return Tasks.ToString();
        }
    }
}
