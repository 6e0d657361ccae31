/*
 * Wraps one MPP resource for display, exposing its fields as read-only properties and building a
 * task view model for each task assigned to it. The project start and finish dates passed in are
 * handed on to every one of those task view models. A command copies the resource's text form to
 * the clipboard.
 */
using ProjectLibrary.Mpp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace ProjectViewer.ViewModel
{
    public class ResourceViewModel : WorkspaceViewModel
    {
        private MppResource _resource;
        private DateTime _projectStartDate;
        private DateTime _projectFinishDate;

        internal MppResource Resource
        {
            get { return _resource; }
            private set { _resource = value; }
        }

        public ResourceViewModel(DateTime projectStartDate, DateTime projectFinishDate, MppResource resource)
        {
            _projectStartDate = projectStartDate;
            _projectFinishDate = projectFinishDate;
            Resource = resource;
            this.DisplayName = resource.Name;
            // Tasks are built with a null parent and then ordered by StartDate; OrderBy is stable,
            // so tasks with equal start dates keep the order they had in resource.Tasks.
            List<TaskViewModel> tasks = new List<TaskViewModel>();
            foreach (var task in resource.Tasks)
            {
                tasks.Add(new TaskViewModel(projectStartDate, projectFinishDate, task, null));
            }
            Tasks = tasks.OrderBy(x => x.StartDate).ToList();
            // The lambda reads Resource when the command runs, so it copies whatever the
            // resource's ToString gives at that moment.
            CopyToClipboard = new RelayCommand(param => Clipboard.SetText(Resource.ToString()));
        }

        public long Id
        {
            get { return _resource.Id; }
        }

        public long UniqueId
        {
            get { return _resource.UniqueId; }
        }

        public string Name
        {
            get { return _resource.Name; }
        }

        public string Initials
        {
            get { return _resource.Initials; }
        }

        public string Group
        {
            get { return _resource.Group; }
        }

        public string Email
        {
            get { return _resource.Email; }
        }

        public string Code
        {
            get { return _resource.Code; }
        }

        public string MaterialLabel
        {
            get { return _resource.MaterialLabel; }
        }

        public string StandardRate
        {
            get { return _resource.StandardRate; }
        }

        public string OvertimeRate
        {
            get { return _resource.OvertimeRate; }
        }

        public string Notes
        {
            get { return _resource.Notes; }
        }

        /// <summary>
        /// Backing list for Tasks; only the constructor replaces it, and no change notification is
        /// raised.
        /// </summary>
        public List<TaskViewModel> _tasks;
        public List<TaskViewModel> Tasks
        {
            get { return _tasks; }
            private set { _tasks = value; }
        }
        public System.Windows.Input.ICommand CopyToClipboard { get; private set; }
        public override string ToString()
        {
            return Resource.ToString();
        }
    }
}
