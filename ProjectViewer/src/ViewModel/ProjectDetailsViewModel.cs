/*
 * Read-only workspace showing a loaded project's file path, dates, file type and header fields.
 * Each property reads the wrapped MppProject on every get, so nothing is cached and no change
 * notifications are raised. A null project makes every getter throw.
 */
using System;
using System.ComponentModel;

namespace ProjectViewer.ViewModel
{
    using ProjectLibrary.Mpp;
    public class ProjectDetailsViewModel : WorkspaceViewModel
    {
        MppProject project;
        /// <summary>
        /// Keeps the project it is given; DisplayName is a fixed tab title rather than the project
        /// name.
        /// </summary>
        public ProjectDetailsViewModel(MppProject project)
        {
            this.project = project;
            DisplayName = "Project Properties";
        }

        public string ProjectFilePath
        {
            get { return this.project.ProjectFilePath; }
        }

        public DateTime? StartDate
        {
            get { return this.project.StartDate; }
        }

        public DateTime? FinishDate
        {
            get { return this.project.FinishDate; }
        }

        public int MppFileType
        {
            get { return project.MppFileType; }
        }

        /// <summary>
        /// This and the remaining properties read from project.Header, so they throw if Header is
        /// null.
        /// </summary>
        public string UniqueId
        {
            get { return project.Header.UniqueId; }
        }

        public string Name
        {
            get { return project.Header.Name; }
        }

        public string Manager
        {
            get { return project.Header.Manager; }
        }

        public string Company
        {
            get { return project.Header.Company; }
        }

        public string Author
        {
            get { return project.Header.Author; }
        }

        public string Category
        {
            get { return project.Header.Category; }
        }

        public string FullApplicationName
        {
            get { return project.Header.FullApplicationName; }
        }

        public float ActualCost
        {
            get { return project.Header.ActualCost; }
        }

        public double ActualDuration
        {
            get { return project.Header.ActualDuration; }
        }

    }
}
