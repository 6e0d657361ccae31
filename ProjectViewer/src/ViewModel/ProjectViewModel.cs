/*
 * Workspace for one opened project that holds its own nested workspace list: a task sheet, a
 * resource sheet, a Gantt chart and a details page, all built in the constructor from the
 * MppProject. Commands bound in the views add a selected task, resource or Gantt view model to
 * that list and make it current. Close requests from nested workspaces are honoured except for the
 * task sheets. ToString forwards to the current nested workspace, which is the text MainViewModel
 * copies to the clipboard.
 */
using ProjectLibrary.Mpp;
using ProjectViewer.Properties;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;

namespace ProjectViewer.ViewModel
{
    public class ProjectViewModel : WorkspaceViewModel
    {
        private MppProject project = null;
        public MppProject Project
        {
            get
            {
                return project;
            }
        }
        /// <summary>
        /// The tab title is the project file name without its folder. The task sheet and Gantt
        /// chart share the same project.Tasks list. Each Add below goes through Workspaces, so
        /// every child gets its RequestClose hooked.
        /// </summary>
        public ProjectViewModel(MppProject project)
        {
            this.project = project;
            this.DisplayName = System.IO.Path.GetFileName(project.ProjectFilePath);

            this.Tasks = new TasksViewModel(project.StartDate, project.FinishDate, project.Tasks);
            this.Tasks.Parent = this;

            // The Gantt chart takes non-nullable dates, so a missing project date becomes
            // DateTime.MinValue here, while the task and resource sheets get the nullable values.
            this.GanttChart = new GanttChartViewModel(project.StartDate.GetValueOrDefault(), project.FinishDate.GetValueOrDefault(), project.Tasks);
            this.GanttChart.Parent = this;

            this.Resources = new ResourceSheetViewModel(project.StartDate, project.FinishDate, project.Resources);
            this.Resources.Parent = this;

            this.ProjectDetailsViewModel = new ProjectDetailsViewModel(project);


            this.Workspaces.Add(this.Tasks);
            this.Workspaces.Add(this.Resources);
            this.Workspaces.Add(this.GanttChart);
            this.Workspaces.Add(this.ProjectDetailsViewModel);

            // The parameter is expected to be a TaskViewModel; anything else adds null, which
            // OnWorkspacesChanged skips. Each call adds the item again, even if it is already in
            // the list.
            ShowSelectedTask = new RelayCommand((param) =>
            {
                Workspaces.Add(param as TaskViewModel);
                SetActiveWorkspace(param as WorkspaceViewModel);

            });

            ShowSelectedResource = new RelayCommand((param) =>
            {
                Workspaces.Add(param as ResourceViewModel);
                SetActiveWorkspace(param as WorkspaceViewModel);
            });

            // The parameter's text selects the filter in filterTasks.
            FilterChangedCommand = new RelayCommand((param) =>
            {
                filterTasks(param);
            });

            SearchCommand = new RelayCommand((param) =>
            {
                searchTasks(param);
            });

            ShowGanttViewCommand = new RelayCommand((param) =>
            {
                Workspaces.Add(param as GanttViewModel);
                SetActiveWorkspace(param as WorkspaceViewModel);
            });
        }

        private object searchTasks(object param)
        {
            this.Tasks.Search(param.ToString());
            return null;
        }

        /// <summary>
        /// Matches the exact filter labels. Any other text, including a difference in case, leaves
        /// the current filter unchanged.
        /// </summary>
        private object filterTasks(object filter)
        {
            switch (filter.ToString())
            {
                case "All":
                    this.Tasks.ShowAll();
                    break;
                case "Completed":
                    this.Tasks.ShowCompleted();
                    break;
                case "In Complete":
                    this.Tasks.ShowInCompleted();
                    break;
                case "To Complete Today":
                    this.Tasks.ShowCompletingToday();
                    break;
                case "To Complete Tomorrow":
                    this.Tasks.ShowCompletingTomorrow();
                    break;
                default:
                    break;
            }

            return null;
        }

        public ProjectDetailsViewModel ProjectDetails { get; set; }
        public ProjectDetailsViewModel ProjectDetailsViewModel { get; set; }
        public GanttChartViewModel GanttChart { get; set; }

        public TasksViewModel Tasks { get; set; }
        public ResourceSheetViewModel Resources { get; set; }

        ObservableCollection<WorkspaceViewModel> _workspaces;
        public ObservableCollection<WorkspaceViewModel> Workspaces
        {
            get
            {
                if (_workspaces == null)
                {
                    _workspaces = new ObservableCollection<WorkspaceViewModel>();
                    _workspaces.CollectionChanged += this.OnWorkspacesChanged;
                }
                return _workspaces;
            }
        }

        /// <summary>
        /// Null items are skipped because the Show commands add the result of an 'as' cast, which
        /// is null when the parameter has another type.
        /// </summary>
        void OnWorkspacesChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null && e.NewItems.Count != 0)
            {
                foreach (WorkspaceViewModel workspace in e.NewItems)
                {
                    if (workspace != null)
                        workspace.RequestClose += this.OnWorkspaceRequestClose;
                }
            }
            if (e.OldItems != null && e.OldItems.Count != 0)
            {
                foreach (WorkspaceViewModel workspace in e.OldItems)
                {
                    if (workspace != null)
                        workspace.RequestClose -= this.OnWorkspaceRequestClose;
                }
            }
        }

        /// <summary>
        /// The task and resource sheets ignore close requests and stay open. GanttChartViewModel
        /// derives from TasksViewModel, so the Gantt chart stays open too. The details page and any
        /// added task, resource or Gantt view are disposed and removed.
        /// </summary>
        void OnWorkspaceRequestClose(object sender, EventArgs e)
        {
            WorkspaceViewModel workspace = sender as WorkspaceViewModel;
            if (!(workspace is TasksViewModel) && !(workspace is ResourceSheetViewModel))
            {
                workspace.Dispose();
                this.Workspaces.Remove(workspace);
            }
        }

        public ICommand ShowSelectedTask { get; private set; }
        public ICommand ShowSelectedResource { get; private set; }
        public ICommand FilterChangedCommand { get; private set; }
        public ICommand ShowGanttViewCommand { get; set; }
        public RelayCommand SearchCommand { get; set; }

        #region Private Helpers
        /// <summary>
        /// Works like MainViewModel's helper but on this project's own collection view, and without
        /// the assertion.
        /// </summary>
        void SetActiveWorkspace(WorkspaceViewModel workspace)
        {
            System.ComponentModel.ICollectionView collectionView = System.Windows.Data.CollectionViewSource.GetDefaultView(Workspaces);
            if (collectionView != null)
            {
                collectionView.MoveCurrentTo(workspace);

                this.Current = collectionView.CurrentItem as WorkspaceViewModel;
            }
        }
        #endregion // Private Helpers

        /// <summary>
        /// With no current nested workspace, the project's own text is used.
        /// </summary>
        public override string ToString()
        {
            return Current == null ? project.ToString() : Current.ToString();
        }
    }
}
