using System;
using System.Collections.Generic;
using SPACommon;
using SPACommon.Objects;
using SPAInternal.Objects;

namespace SPAInternal
{
    /// <summary>
    /// Takes project sets through their task providers: reads the project information and turns
    /// each set's projects into tasks. Failures are collected in ErrorList.
    /// </summary>
    public class TaskAbstracter
    {
        private List<string> errorList = new List<string>();

        /// <summary>
        /// Passes on the providers' extraction progress while ExtractTasks runs.
        /// </summary>
        public event EventHandler<TaskExtractionArgs> TaskExtractionEvent;

        /// <summary>
        /// The errors of the last call, one line per failed project set or file.
        /// </summary>
        public List<string> ErrorList
        {
            get { return errorList; }
        }

        /// <summary>
        /// The information of each project file of the set, keyed by file name, as its provider
        /// gives it. A file the provider cannot read is left out and its error added to ErrorList.
        /// </summary>
        public Dictionary<string, ProjectInformation> GetProjectInformation(ProjectSetItem projectSetItem)
        {
            errorList.Clear();
            var projectInformation = new Dictionary<string, ProjectInformation>();
            ITaskProvider taskProvider = GetTaskProvider(projectSetItem);
            if (taskProvider == null)
            {
                return projectInformation;
            }
            foreach (ProjectFileSet projectFile in projectSetItem.ProjectFiles)
            {
                ProjectInformation information = null;
                try
                {
                    information = taskProvider.GetProjectInformation(projectFile.CreateProjectItemData());
                }
                catch (Exception e)
                {
                    errorList.Add(projectFile.FileName + ": " + e.Message);
                    continue;
                }
                if (information == null)
                {
                    errorList.Add(projectFile.FileName + ": " + taskProvider.LastError);
                    continue;
                }
                projectInformation[projectFile.FileName] = information;
            }
            return projectInformation;
        }

        /// <summary>
        /// Converts the tasks of every project set through its provider, adding them to
        /// tasksByProject and the project information to projectInfoByName. Returns false when any
        /// set failed; the sets that succeeded keep their tasks.
        /// </summary>
        public bool ExtractTasks(Dictionary<ExtractedTaskInformation, List<IBelrovelTask>> tasksByProject, Dictionary<string, ProjectInformation> projectInfoByName, List<ProjectSetItem> projectSetItems)
        {
            errorList.Clear();
            foreach (ProjectSetItem projectSetItem in projectSetItems)
            {
                ITaskProvider taskProvider = GetTaskProvider(projectSetItem);
                if (taskProvider == null)
                {
                    continue;
                }

                var externalTaskUIDsByProject = new Dictionary<ExtractedTaskInformation, List<string>>();
                int errorsBefore = errorList.Count;
                bool converted;
                taskProvider.ExtractionUpdate += OnExtractionUpdate;
                try
                {
                    converted = taskProvider.ConvertTasks(tasksByProject, projectInfoByName, projectSetItem.ToProjectSetPackage(), externalTaskUIDsByProject);
                }
                catch (Exception e)
                {
                    converted = false;
                    errorList.Add(projectSetItem.Name + ": " + e.Message);
                }
                finally
                {
                    taskProvider.ExtractionUpdate -= OnExtractionUpdate;
                }

                if (!converted && errorList.Count == errorsBefore)
                {
                    string reason = string.IsNullOrEmpty(taskProvider.LastError) ? "the tasks could not be extracted." : taskProvider.LastError;
                    errorList.Add(projectSetItem.Name + ": " + reason);
                }
            }
            return errorList.Count == 0;
        }

        /// <summary>
        /// The set's provider with its saved settings; null, with the reason in ErrorList, when it
        /// is not loaded or not configured.
        /// </summary>
        private ITaskProvider GetTaskProvider(ProjectSetItem projectSetItem)
        {
            ITaskProvider taskProvider = null;
            try
            {
                taskProvider = TaskProviderPluginManager.Instance.GetTaskProviderById(projectSetItem.TaskProviderId, true);
            }
            catch (Exception e)
            {
                errorList.Add(projectSetItem.Name + ": " + e.Message);
                return null;
            }
            if (taskProvider == null)
            {
                errorList.Add(projectSetItem.Name + ": no task provider with id " + projectSetItem.TaskProviderId + " is loaded.");
            }
            return taskProvider;
        }

        private void OnExtractionUpdate(object sender, TaskExtractionArgs e)
        {
            var handler = TaskExtractionEvent;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
