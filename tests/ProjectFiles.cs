using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SPACommon;
using SPACommon.Objects;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Project files under data/, read as the analyser reads them: through the SAL task provider.
    /// </summary>
    internal static class ProjectFiles
    {
        /// <summary>
        /// The tasks of each file by project; the files' information goes into projectInfo.
        /// </summary>
        internal static Dictionary<ExtractedTaskInformation, List<IBelrovelTask>> Read(Dictionary<string, ProjectInformation> projectInfo, params string[] files)
        {
            var tasksByProject = new Dictionary<ExtractedTaskInformation, List<IBelrovelTask>>();
            var provider = new SPASALCommon.SALTaskProvider();
            var projectSet = new ProjectSetPackage() { ProjectItems = files.Select(p => new ProjectFileSet() { FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", p) }).ToList() };
            Assert.True(provider.ConvertTasks(tasksByProject, projectInfo, projectSet, new Dictionary<ExtractedTaskInformation, List<string>>()), provider.LastError);
            return tasksByProject;
        }

        /// <summary>
        /// The tasks of one file, and its information.
        /// </summary>
        internal static List<IBelrovelTask> Read(string file, out ProjectInformation information)
        {
            var projectInfo = new Dictionary<string, ProjectInformation>();
            List<IBelrovelTask> tasks = Read(projectInfo, file).Values.Single();
            information = projectInfo.Values.Single();
            return tasks;
        }
    }
}
