using System;
using System.Collections.Generic;
using System.Windows;
using SPACommon.Objects;

namespace SPACommon
{
    /// <summary>
    /// Keeps extracted task snapshots per project so that later analysis can reload them without
    /// extracting the project file again.
    /// </summary>
    public interface IBelrovelTaskStorage
    {
        /// <summary>
        /// Name of this storage type
        /// </summary>
        string Name { get; }

        /// <summary>
        /// unique identifier of this storage type
        /// </summary>
        string Id { get; }

        /// <summary>
        /// Failure state of the latest storage call; LastError has meaning only while HadError is
        /// true.
        /// </summary>
        bool HadError { get; }
        string LastError { get; }

        /// <summary>
        /// Get the task information from storage, based on a project file
        /// </summary>
        /// <param name="projectFilename">filename of project</param>
        /// <param name="startDate">The start date of this information</param>
        /// <param name="endDate">the end date of this information</param>
        /// <returns>a list of stored task information related to this file</returns>
        List<StoredTaskInformation> HasTaskInformation(ProjectFileSet projectItem, DateTime startDate, DateTime endDate);

        /// <summary>
        /// Queries for task information for a project file based on its startdate and time
        /// returns all task information up to the current time that could be relevent
        /// </summary>
        /// <param name="projectFilename">filename of project</param>
        /// <param name="startDate">The start date of this information</param>
        /// <returns>a list of stored task information related to this file</returns>
        List<StoredTaskInformation> HasTaskInformation(ProjectFileSet projectItem, DateTime startDate);

        /// <summary>
        /// Queries for task information for a project file based on its startdate and time
        /// returns all task information up to the current time that could be relevent
        /// </summary>
        /// <param name="projectFilename">filename of project</param>
        /// <returns>a list of stored task information related to this file</returns>
        List<StoredTaskInformation> HasTaskInformation(ProjectFileSet projectItem);

        /// <summary>
        /// retrieves a list of actual tasks from a StoredTaskInformation
        /// </summary>
        /// <param name="taskInformation"></param>
        /// <param name="tasks"></param>
        /// <returns></returns>
        bool GetTaskInformation(StoredTaskInformation taskInformation, ref List<IBelrovelTask> tasks);

        /// <summary>
        /// Creates a new StoredTaskInformation and saves the tasks
        /// </summary>
        /// <param name="taskInformation"></param>
        /// <param name="tasks"></param>      
        /// <returns>success</returns>
        bool SaveTaskInformation(StoredTaskInformation taskInformation, List<IBelrovelTask> tasks);

        /// <summary>
        /// removes the task information from the storage
        /// </summary>
        /// <param name="taskInformation">the task information</param>
        bool RemoveTaskInformation(StoredTaskInformation taskInformation);

        /// <summary>
        /// removes all task information
        /// </summary>
        /// <returns></returns>
        bool RemoveAllTaskInformation();
    }
}
