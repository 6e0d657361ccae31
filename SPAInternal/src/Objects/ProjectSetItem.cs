/*
 * Defines a project set as a SetBase item that holds project file lists, plus a packaging
 * extension and an Id-based equality comparer. The file list and the Id are created lazily on
 * first read, so getters never return null but may change state. For singleton sets, ImageName
 * gets its picture from the task provider registry and fills in the default provider id when none
 * is set. ToProjectSetPackage turns a set into a package with its own copy of the file list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using SPACommon;
using SPACommon.Extraction;
using SPACommon.Objects;
using SPAInternal.Objects;
using System.Windows.Controls;
using SPAInternal.Controls;
using SPAInternal.DataAccess;
using SPAInternal.Iconography;
using ProjectTemplateType=SPACommon.AnalysisIntegration.ProjectTemplateType;
using SPACommon.AnalysisIntegration;

namespace SPAInternal.Objects
{
    /// <summary>
    /// Provides a container for a list of projects
    /// </summary>
    [Serializable()]
    public class ProjectSetItem : SetBase
    {
        #region constructors
        /// <summary>
        /// Enabled keeps the bool default of false; only these two flags get explicit starting
        /// values.
        /// </summary>
        public ProjectSetItem()
        {
            CurrentProjectPlaceholder = false;
            IsAllowedByVersion = true;
        }
        #endregion

        private List<ProjectFileSet> projectFiles;
        public override bool IsAllowedByVersion { get;set;}
        public bool Enabled { get; set; }
        public List<ProjectFileSet> ProjectFiles
        {
            get
            {
                if (projectFiles == null)
                {
                    projectFiles = new List<ProjectFileSet>();
                }
                return projectFiles;
            }
            set
            {
                projectFiles = value;
            }
        }
        public string TaskProviderId { get; set; }
        public bool CurrentProjectPlaceholder { get; set; }

        private string name;
        public override string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        private string description;
        public override string Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }

        private string id;
        /// <summary>
        /// The first read of an empty id creates a GUID and keeps it, so the value stays stable
        /// afterwards. Assigning null or an empty string makes the next read create a new one.
        /// </summary>
        public override string Id
        {
            get
            {
                if (string.IsNullOrEmpty(id))
                {
                    id = Guid.NewGuid().ToString();
                }
                return id;
            }
            set
            {
                id = value;
            }
        }

        public override bool Singleton { get; set; }
        public override bool TopMost { get; set; }

        public override SetItemType SetType { get { return SetItemType.ProjectSet; } }

        /// <summary>
        /// Shallow copy: the clone shares the same ProjectFiles list with the original, and shares
        /// the Id if it was already generated. Otherwise each copy generates its own Id on first
        /// read.
        /// </summary>
        public override SetBase Clone()
        {
            return MemberwiseClone() as SetBase;
        }

        public override string ImageName
        {
            get
            {
                // Reading the image name writes the default provider id into TaskProviderId as a
                // side effect.
                if (string.IsNullOrEmpty(TaskProviderId))
                {
                    TaskProviderId = Globals.ProjectTaskProviderId;
                }
                if (Singleton)
                {
                    ITaskProvider taskProvider = TaskProviderPluginManager.Instance.GetTaskProviderById(TaskProviderId);

                    return taskProvider.ImageFilename;
                }
                return "/SPAInternal;component/assets/images/005-folder_doc.gif";
            }
        }
    }

    public static class ProjectSetExtension
    {
        public static ProjectSetPackage ToProjectSetPackage(this ProjectSetItem projectSetItem)
        {
            return new ProjectSetPackage()
            {
                ProjectSetName = projectSetItem.Name,
                CurrentProjectPlaceHolder = projectSetItem.CurrentProjectPlaceholder,
                ProjectItems = new List<ProjectFileSet>(projectSetItem.ProjectFiles)
            };
        }
    }

    public class ProjectSetComparer : IEqualityComparer<ProjectSetItem>
    {
        #region IEqualityComparer<ProjectSetItem> Members

        public bool Equals(ProjectSetItem x, ProjectSetItem y)
        {
            // Compares by Id only, and reading Id can generate one, so two sets that never had an
            // Id are unequal.
            return x.Id == y.Id;
        }

        public int GetHashCode(ProjectSetItem item)
        {
            return item.Id.GetHashCode();
        }

        #endregion
    }
}
