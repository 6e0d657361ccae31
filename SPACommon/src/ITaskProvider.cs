using System;
using System.Collections.Generic;
using SPACommon.Objects;

namespace SPACommon
{
    /// <summary>
    /// Called when rendered output is requested, carrying the target renderer and its event
    /// arguments.
    /// </summary>
    public delegate void OutputRequestDelegate(IOutputRenderer renderer, RendererEventArgs e);

    /// <summary>
    /// Interface that defines a project item provider. 
    /// This provider is used to extract 'field' and value information from project files
    /// </summary>
    public interface ITaskProvider
    {
        /// <summary>
        /// Ubiquitous ID for identifing the provider. shoudl be small lower case and free of spaces
        /// </summary>
        string Id { get;}

        /// <summary>
        /// Display Name of the Provider, pretty text
        /// </summary>
        string ProviderName { get;}

        /// <summary>
        /// storage of the last error text, if empty, there is no error
        /// </summary>
        string LastError { get;}

        /// <summary>
        /// true/false if there was an error state
        /// </summary>
        bool HadError { get;}

        /// <summary>
        /// Event handler for when to update extraction when it occurs within 
        /// this plugin.  It will update the ExtractionUpdate delegate so the plugin can fire events to the calling class
        /// </summary>
        EventHandler<TaskExtractionArgs> ExtractionUpdate { get; set; }

        /// <summary>
        /// clears all of the event listener attached
        /// </summary>
        void ClearAllListeners();

        /// <summary>
        /// is this a pro featured task provider?
        /// </summary>
        bool IsProFeature { get;}
        
        /// <summary>
        /// Tasks that failed during the latest extraction, kept so they can be reported instead of
        /// being dropped silently.
        /// </summary>
        List<ErrorTask> ErrorTasks { get; }

        /// <summary>
        /// Converts tasks. this part of the extraction made public to allow for reconversion of tasks to support
        /// justification and converting tasks from `local data` sources
        /// </summary>
        /// <param name="tasksByProject">tasks represented internally by the project</param>
        /// <param name="projectInfo">set of project information, from the project, indexed by the project's UID</param>
        /// <param name="projectSet">the file(s) that are related to this projects</param>
        /// <param name="externalTasksByProject">(output) tasks in the project that are external, useful for evaluation/analysis after extraction, indexed by Project UID</param>
        /// <returns>the set of tasks that were converted, keyed on project(task id)</returns>
        bool ConvertTasks(Dictionary<ExtractedTaskInformation, List<IBelrovelTask>> tasksByProject, Dictionary<String, ProjectInformation> projectInfo,
            ProjectSetPackage projectSet, Dictionary<ExtractedTaskInformation, List<String>> externalTaskUIDsByProject);

        /// <summary>
        /// Gets the project information of an opened project
        /// </summary>
        /// <returns>The Project Information Data Structure for the project</returns>
        ProjectInformation GetProjectInformation(ProjectItemData projectItem);

        /// <summary>
        /// Launches the Project Selection Form, if the OpenProject call was incomplete,
        /// this will be blank and will have to be provided.  Also a good way to retreive 
        /// 
        /// </summary>
        /// <param name="projects">the selected projects, or an empty array of nothing selected</param>
        /// <returns>true for the user to continue extraction, false for canceled</returns>
        bool SelectProjects(ref List<ProjectItemData> projects);

        /// <summary>
        /// Filters any tasks marked in the given project and auto extracts them
        /// </summary>        
        /// <param name="highlightTasks">to highlight'Creativity' the tasks</param>
        /// <param name="justificationField">the field to transpose the filter justication to</param>
        /// <param name="tasks">[out] the set of highlighted task names</param>
        /// <returns>success</returns>
        bool PerformFilterOnTasks(List<String> tasks, Boolean highlightTasks, string justificationField);

        /// <summary>
        /// Sets the project to be active, ie: openned and available
        /// </summary>
        /// <param name="projectItem">the project item to set/open as the active project</param>/// 
        /// <returns></returns>
        bool SetActiveProject(ProjectItemData projectItem);

        /// <summary>
        /// Runs a filter in an active project
        /// </summary>
        /// <param name="name">the name of the filter</param>
        ///<returns>List of tasks, null if failure</returns>
        List<IBelrovelTask> RunFilter(ProjectItemData projectItem, String filterName);


        /// <summary>
        /// get a list of the filters in the active project
        /// </summary>        
        /// as the format returns 'xyz =  '
        /// <returns></returns>
        List<String> GetFilterList(ProjectItemData projectItem);

        /// <summary>
        /// runs a filter and returns the number of tasks resulting from the operation
        /// </summary>
        /// <param name="filterName"></param>
        /// <returns>-1 for error, ow, 0+</returns>
        int CountByFilter(string filterName, List<String> filteredIds);

        /// <summary>
        /// Checks whether the given settings are enough to run this provider before extraction
        /// starts.
        /// </summary>
        bool IsConfigured(Dictionary<String, String> settings);

        /// <summary>
        /// Task currently selected in the open project, if the provider supports a selection.
        /// </summary>
        IBelrovelTask GetSelectedTask();

        /// <summary>
        /// Checks if there are Provider specific options that the provider itself uses
        /// </summary>
        bool HasCustomSettings { get;}

        /// <summary>
        /// Deprecated providers stay loadable so existing settings still resolve, but they are not
        /// meant for new use.
        /// </summary>
        bool Deprecated { get; }

        /// <summary>
        /// Shows a custom form for the options
        /// </summary>        
        bool ShowCustomSettingsForm(ref Dictionary<String, String> settings);

        /// <summary>
        /// renders a chunk of data to the screen in a known way
        /// </summary>
        /// <param name="objects"></param>
        /// <returns></returns>
        string RenderItemName(ProjectItemData projectItemData);
        /// <summary>
        /// Shorter display form of RenderItemName, for places with little room.
        /// </summary>
        string RenderItemShortName(ProjectItemData projectItemData);

        /// <summary>
        /// does this provider have default options that can be populated
        /// </summary>
        bool HasDefaultSettings { get; }
        /// <summary>
        /// Returns the defaults announced by HasDefaultSettings; the keys match the settings
        /// dictionary that Initialize takes.
        /// </summary>
        Dictionary<String, String> GetDefaultSettings();

        /// <summary>
        /// Provider-specific fields offered to criteria; the values are read through GetFieldValue.
        /// </summary>
        List<CriteriaFieldDefinition> GetCustomFields();
        
        /// <summary>
        /// Gets custom field values
        /// </summary>
        /// <param name="fieldDefinition">the definition from the custom fields</param>
        /// <param name="task">a task from the provider</param>
        /// <returns></returns>
        Object GetFieldValue(CriteriaFieldDefinition fieldDefinition, IBelrovelTask task);
  
        /// <summary>
        /// Can the locally stored output be filtered
        /// </summary>
        bool CanRunFilter { get; }

        /// <summary>
        /// let the provider initialize itself as it needs
        /// </summary>
        /// <returns></returns>
        bool Initialize(Dictionary<string, string> settings);

        /// <summary>
        /// filename of the icon
        /// </summary>
        string ImageFilename { get; }
    }

    /// <summary>
    /// list of possible project fields to extract
    /// </summary>
    public enum ProjectFieldFilter
    {
        /// <summary>
        /// AllFields is zero, so it carries no bit, and a flags test such as (value &amp;
        /// AllFields) is always false; test for it by equality instead.
        /// </summary>
        AllFields = 0x0,
        ProjectFields = 0x1,
        UserFields = 0x2,
        DoubleFields = 0x4,
        IntegerFields = 0x8,
        BoolFields = 0x10,
        StringFields = 0x20
    }

    /// <summary>
    /// Enum of possible types of a resource, take from MPXJ
    /// </summary>
    public enum ProjectResourceType
    {
        /// <summary>
        /// Resource kinds as reported by the source library; the order follows that source.
        /// </summary>
        Work,
        Material,
        Cost,
    }


}
