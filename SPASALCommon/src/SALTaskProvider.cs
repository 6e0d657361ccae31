using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using SPACommon;
using SPACommon.Objects;
using SPAInternal;

namespace SPASALCommon
{
    /// <summary>
    /// The task provider that reads project files through SAL (the schedule abstraction layer,
    /// filled by the MPXJ reader) and hands their tasks to the analyser. As in MS Project's own
    /// task fields, durations, slack and work are in minutes, and links are written as
    /// "ID type lag" strings ("3SS+2 days").
    /// </summary>
    public class SALTaskProvider : ITaskProvider
    {
        private string lastError = "";
        private bool hadError;
        private string activeProjectFile;
        private List<ErrorTask> errorTasks = new List<ErrorTask>();
        // The task fields named by a field type's spelling; ProjectCriteriaManager gives any other
        // name the value of TaskUniqueID, so those are left out.
        private readonly List<CriteriaFieldDefinition> taskFields = new ProjectCriteriaManager().CriteriaFields
            .Where(f => Enum.TryParse<CriteriaFieldType>(f.Name, true, out _)).ToList();

        public string Id
        {
            get { return Globals.SALTaskProviderId; }
        }

        public string ProviderName
        {
            get { return "Project Files (SAL)"; }
        }

        public string LastError
        {
            get { return lastError; }
        }

        public bool HadError
        {
            get { return hadError; }
        }

        public EventHandler<TaskExtractionArgs> ExtractionUpdate { get; set; }

        public void ClearAllListeners()
        {
            ExtractionUpdate = null;
        }

        public bool IsProFeature
        {
            get { return false; }
        }

        public List<ErrorTask> ErrorTasks
        {
            get { return errorTasks; }
        }

        public bool ConvertTasks(Dictionary<ExtractedTaskInformation, List<IBelrovelTask>> tasksByProject, Dictionary<String, ProjectInformation> projectInfo,
            ProjectSetPackage projectSet, Dictionary<ExtractedTaskInformation, List<String>> externalTaskUIDsByProject)
        {
            lastError = "";
            hadError = false;
            errorTasks = new List<ErrorTask>();
            foreach (ProjectFileSet projectFile in projectSet.ProjectItems)
            {
                Report(new TaskExtractionArgs() { ProjectName = projectFile.FileName, StatusText = "Reading " + projectFile.FileName, NewFile = true });
                sal.Project project;
                try
                {
                    project = SALFactory.Read(projectFile.FileName);
                }
                catch (Exception e)
                {
                    hadError = true;
                    lastError = "Could not read " + projectFile.FileName + ": " + e.Message;
                    Report(new TaskExtractionArgs() { ProjectName = projectFile.FileName, StatusText = lastError, HadError = true, LastTask = true });
                    return false;
                }

                ExtractedTaskInformation key = ExtractedTaskInformation.FromProject(projectFile, Id);
                key.ProjectInformation = ToProjectInformation(project, projectFile.FileName);
                projectInfo[projectFile.FileName] = key.ProjectInformation;

                List<IBelrovelTask> tasks = ToTasks(project, key.ProjectInformation);
                tasksByProject[key] = tasks;
                externalTaskUIDsByProject[key] = tasks.Where(t => t.ExternalTask).Select(t => t.UniqueID).ToList();
                Report(new TaskExtractionArgs() { ProjectName = projectFile.FileName, StatusText = tasks.Count + " tasks read", TaskExtracted = true, TaskCount = tasks.Count, LastTask = true });
            }
            return true;
        }

        public ProjectInformation GetProjectInformation(ProjectItemData projectItem)
        {
            string fileName = FileOf(projectItem);
            try
            {
                return ToProjectInformation(SALFactory.Read(fileName), fileName);
            }
            catch (Exception e)
            {
                hadError = true;
                lastError = "Could not read " + fileName + ": " + e.Message;
                return null;
            }
        }

        public bool SelectProjects(ref List<ProjectItemData> projects)
        {
            using (var dialog = new System.Windows.Forms.OpenFileDialog())
            {
                dialog.Title = "Select project files";
                dialog.Filter = "MS Project XML files (*.xml)|*.xml|All files (*.*)|*.*";
                dialog.Multiselect = true;
                if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return false;
                }
                foreach (string fileName in dialog.FileNames)
                {
                    projects.Add(new ProjectItemData() { Name = fileName, ProjectData = fileName });
                }
            }
            return true;
        }

        /// <summary>
        /// A project file has no open schedule window to highlight or mark tasks in.
        /// </summary>
        public bool PerformFilterOnTasks(List<String> tasks, Boolean highlightTasks, string justificationField)
        {
            lastError = "Tasks of a project file cannot be highlighted: no schedule is open.";
            return false;
        }

        public bool SetActiveProject(ProjectItemData projectItem)
        {
            string fileName = FileOf(projectItem);
            if (!File.Exists(fileName))
            {
                lastError = "The project file " + fileName + " does not exist.";
                return false;
            }
            activeProjectFile = fileName;
            return true;
        }

        public List<IBelrovelTask> RunFilter(ProjectItemData projectItem, String filterName)
        {
            return RunFilter(FileOf(projectItem), filterName);
        }

        public List<String> GetFilterList(ProjectItemData projectItem)
        {
            try
            {
                return SALFactory.Read(FileOf(projectItem)).Filters.Select(f => f.FilterName).ToList();
            }
            catch (Exception e)
            {
                lastError = e.Message;
                return new List<string>();
            }
        }

        public int CountByFilter(string filterName, List<String> filteredIds)
        {
            List<IBelrovelTask> tasks = activeProjectFile == null ? null : RunFilter(activeProjectFile, filterName);
            if (tasks == null)
            {
                return -1;
            }
            filteredIds.AddRange(tasks.Select(t => t.UniqueID));
            return tasks.Count;
        }

        public bool IsConfigured(Dictionary<String, String> settings)
        {
            return true;
        }

        /// <summary>
        /// A project file has no selection.
        /// </summary>
        public IBelrovelTask GetSelectedTask()
        {
            return null;
        }

        public bool HasCustomSettings
        {
            get { return false; }
        }

        public bool Deprecated
        {
            get { return false; }
        }

        public bool ShowCustomSettingsForm(ref Dictionary<String, String> settings)
        {
            return false;
        }

        public string RenderItemName(ProjectItemData projectItemData)
        {
            return Path.GetFileName(FileOf(projectItemData));
        }

        public string RenderItemShortName(ProjectItemData projectItemData)
        {
            return Path.GetFileNameWithoutExtension(FileOf(projectItemData));
        }

        public bool HasDefaultSettings
        {
            get { return true; }
        }

        public Dictionary<String, String> GetDefaultSettings()
        {
            return new Dictionary<string, string>();
        }

        /// <summary>
        /// The custom task fields of a project file: its text, number, flag and duration fields.
        /// </summary>
        public List<CriteriaFieldDefinition> GetCustomFields()
        {
            var criteriaManager = new ProjectCriteriaManager();
            return new[] { "Text", "Number", "Flag", "Duration" }.SelectMany(p => criteriaManager.GetUserFieldsOfFieldType(p)).ToList();
        }

        /// <summary>
        /// The value of the task field that the definition names (its ItemData, else its Name,
        /// such as "NUMBER1" or "Cost", else the task field of its FieldType); null when the task
        /// has no such field.
        /// </summary>
        public Object GetFieldValue(CriteriaFieldDefinition fieldDefinition, IBelrovelTask task)
        {
            string fieldName = string.IsNullOrEmpty(fieldDefinition.ItemData) ? fieldDefinition.Name ?? TaskField(fieldDefinition.FieldType) : fieldDefinition.ItemData;
            PropertyInfo property = typeof(IBelrovelTask).GetProperty(fieldName ?? "", BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            return property == null || task == null ? null : property.GetValue(task, null);
        }

        public bool CanRunFilter
        {
            get { return true; }
        }

        public bool Initialize(Dictionary<string, string> settings)
        {
            return true;
        }

        public string ImageFilename
        {
            get { return "/SPAInternal;component/assets/images/005-folder_doc.gif"; }
        }

        private void Report(TaskExtractionArgs args)
        {
            EventHandler<TaskExtractionArgs> handler = ExtractionUpdate;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        /// <summary>
        /// The task field spelled as one of the field type's names (Flag17, Text3, OutlineCode3);
        /// null for a type that is no task field.
        /// </summary>
        private string TaskField(CriteriaFieldType fieldType)
        {
            CriteriaFieldDefinition field = taskFields.FirstOrDefault(f => f.FieldType == fieldType);
            return field == null ? null : field.Name;
        }

        private static string FileOf(ProjectItemData projectItem)
        {
            return string.IsNullOrEmpty(projectItem.ProjectData) ? projectItem.Name : projectItem.ProjectData;
        }

        private List<IBelrovelTask> RunFilter(string fileName, string filterName)
        {
            try
            {
                sal.Project project = SALFactory.Read(fileName);
                sal.FilterItem filter = project.Filters.FirstOrDefault(f => f.FilterName == filterName);
                if (filter == null)
                {
                    lastError = "The project has no filter named " + filterName + ".";
                    return null;
                }
                var matching = new HashSet<string>(new mpxj.FilterEvaluator().ExecuteFilter(fileName, project.Tasks, filter)
                    .Where(t => t != null).Select(t => t.UniqueID.Value.ToString()));
                return ToTasks(project, ToProjectInformation(project, fileName)).Where(t => matching.Contains(t.UniqueID)).ToList();
            }
            catch (Exception e)
            {
                lastError = e.Message;
                return null;
            }
        }

        private ProjectInformation ToProjectInformation(sal.Project project, string fileName)
        {
            sal.ProjectHeader header = project.Header;
            double hoursPerDay = header.HoursPerDay == null || header.HoursPerDay.Value <= 0 ? 8 : header.HoursPerDay.Value;
            double minutesPerDay = hoursPerDay * 60;
            var information = new ProjectInformation()
            {
                ProjectName = Path.GetFileNameWithoutExtension(fileName),
                DayDuration = hoursPerDay,
                TaskProvider = this,
                StatusDate = Date(header.StatusDate),
                StartDate = Date(header.StartDate),
                FinishDate = Date(header.FinishDate),
                BaselineStartDate = Date(header.BaselineStartDate),
                BaselineFinishDate = Date(header.BaselineFinishDate),
                Duration = header.Duration == null ? 0 : Minutes(header.Duration.Value, minutesPerDay),
                BaselineDuration = header.BaselineDuration == null ? 0 : Minutes(header.BaselineDuration.Value, minutesPerDay),
                LastModificationDate = Date(header.LastModificationDate),
                NewTasksCreatedAsManual = header.NewTasksAreManual != null && header.NewTasksAreManual.Value
            };
            foreach (sal.Resource resource in project.Resources)
            {
                information.ResourceList.Add(ToResource(resource, minutesPerDay));
            }
            return information;
        }

        /// <summary>
        /// Every task of the project, parents before their children, as the analyser's tasks.
        /// </summary>
        private List<IBelrovelTask> ToTasks(sal.Project project, ProjectInformation information)
        {
            var converted = new Dictionary<sal.Task, BelrovelTaskBase>();
            // The project information holds the project's resources in the project's order.
            var resources = new Dictionary<sal.Resource, IResource>();
            var tasks = new List<IBelrovelTask>();
            for (int i = 0; i < project.Resources.Count; i++)
            {
                resources[project.Resources[i]] = information.ResourceList[i];
            }
            sal.TaskIterator iterator = new sal.TaskIterator(project);
            while (iterator.HasNext)
            {
                sal.Task salTask = iterator.Next();
                BelrovelTaskBase task = ToTask(salTask, information, resources);
                converted[salTask] = task;
                tasks.Add(task);
            }
            foreach (KeyValuePair<sal.Task, BelrovelTaskBase> pair in converted)
            {
                if (pair.Key.ChildTasks != null)
                {
                    pair.Value.OutlineChildren.AddRange(pair.Key.ChildTasks.Where(converted.ContainsKey).Select(c => (IBelrovelTask)converted[c]));
                }
            }
            return tasks;
        }

        private BelrovelTaskBase ToTask(sal.Task salTask, ProjectInformation information, Dictionary<sal.Resource, IResource> resources)
        {
            double minutesPerDay = information.DayDuration * 60;
            var task = new BelrovelTaskBase();
            foreach (PropertyInfo property in typeof(IBelrovelTask).GetProperties().Where(p => p.CanWrite))
            {
                PropertyInfo source = SourceField(property.Name);
                if (source != null)
                {
                    object value = Convert(source.GetValue(salTask, null), property.PropertyType, minutesPerDay);
                    if (value != null)
                    {
                        property.SetValue(task, value, null);
                    }
                }
            }
            task.TaskProvider = Id;
            task.Project = information.ProjectName;
            task.StatusDate = information.StatusDate;
            task.ExternalTask = salTask.IsExternal != null && salTask.IsExternal.Value;
            task.LevelIndividualAssignments = salTask.LevelAssignments != null && salTask.LevelAssignments.Value;
            task.WBS = Text(salTask.WBSCode);
            task.Subproject = Text(salTask.SubProjectPath);
            task.Calendar = salTask.Calendar == null || salTask.Calendar.Value == null ? "" : Text(salTask.Calendar.Value.Name);
            task.DurationText = Math.Round(task.Duration / minutesPerDay, 2) + " days" + (salTask.IsEstimated != null && salTask.IsEstimated.Value ? "?" : "");
            if (salTask.Constraint != null && salTask.Constraint.Value != null)
            {
                task.ConstraintType = (ConstraintType)Enum.Parse(typeof(ConstraintType), salTask.Constraint.Value.GetType().Name);
                sal.constraint.ConstraintWithDate dated = salTask.Constraint.Value as sal.constraint.ConstraintWithDate;
                if (dated != null && dated.ConstraintDate != null)
                {
                    task.ConstraintDate = dated.ConstraintDate.Value;
                }
            }
            task.Predecessors = Links(salTask.Predecessors?.Value, minutesPerDay, false);
            task.UniqueIDPredecessors = Links(salTask.Predecessors?.Value, minutesPerDay, true);
            task.Successors = Links(salTask.Successors?.Value, minutesPerDay, false);
            task.UniqueIDSuccessors = Links(salTask.Successors?.Value, minutesPerDay, true);
            if (salTask.Assignments != null)
            {
                foreach (sal.Assignment assignment in salTask.Assignments.Value)
                {
                    if (assignment.Resource != null && assignment.Resource.Value != null && resources.ContainsKey(assignment.Resource.Value))
                    {
                        task.Resources.Add(resources[assignment.Resource.Value]);
                    }
                }
            }
            task.ResourceNames = string.Join(",", task.Resources.Select(r => r.Name));
            return task;
        }

        /// <summary>
        /// The sal.Task field an IBelrovelTask field is read from: the same name, the name with
        /// "Date" (StartDate, StartDate1), or with "Is" (IsSummary).
        /// </summary>
        private static PropertyInfo SourceField(string name)
        {
            string numbered = name.TrimEnd("0123456789".ToCharArray());
            string[] candidates = { name, name + "Date", "Is" + name, numbered + "Date" + name.Substring(numbered.Length) };
            return candidates.Select(c => typeof(sal.Task).GetProperty(c)).FirstOrDefault(p => p != null && p.Name != "Project" && p.Name != "Calendar" && p.Name != "Predecessors" && p.Name != "Successors");
        }

        /// <summary>
        /// The value a SAL wrapper holds, as the analyser's field type wants it; time values in
        /// minutes. Null where the wrapper is missing or its value does not fit.
        /// </summary>
        private static object Convert(object wrapper, Type target, double minutesPerDay)
        {
            if (wrapper == null)
            {
                return null;
            }
            PropertyInfo valueProperty = wrapper.GetType().GetProperty("Value");
            object value = valueProperty == null ? null : valueProperty.GetValue(wrapper, null);
            if (value is sal.TimeValue)
            {
                value = Minutes((sal.TimeValue)value, minutesPerDay);
            }
            else if (value is sal.RichText)
            {
                value = ((sal.RichText)value).Value;
            }
            try
            {
                return value is IConvertible ? System.Convert.ChangeType(value, target) : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static double Minutes(sal.TimeValue time, double minutesPerDay)
        {
            return time.Value * MinutesPerUnit(time, minutesPerDay);
        }

        /// <summary>
        /// Minutes in one unit of a time value: working days, weeks and months by the project's
        /// day, elapsed ones by the clock.
        /// </summary>
        private static double MinutesPerUnit(sal.TimeValue time, double minutesPerDay)
        {
            switch (time.GetType().Name)
            {
                case "Hour": case "ElapsedHour": return 60;
                case "Day": return minutesPerDay;
                case "ElapsedDay": return 1440;
                case "Week": return minutesPerDay * 5;
                case "ElapsedWeek": return 10080;
                case "Month": return minutesPerDay * 20;
                case "ElapsedMonth": return 43200;
                case "Year": return minutesPerDay * 260;
                case "ElapsedYear": return 525600;
                default: return 1;
            }
        }

        /// <summary>
        /// Links as MS Project writes them: "3", "4SS", "5FF+2 days", "6FS-4 hrs", "7FS+50%";
        /// by task ID, or by unique ID.
        /// </summary>
        private static string Links(sal.Set<sal.Relation> relations, double minutesPerDay, bool byUniqueId)
        {
            var links = new List<string>();
            foreach (sal.Relation relation in relations ?? new sal.Set<sal.Relation>())
            {
                if (relation.Task == null || relation.Task.Value == null)
                {
                    continue;
                }
                sal.Task other = relation.Task.Value;
                string link = byUniqueId ? other.UniqueID.Value.ToString() : (other.ID == null ? "" : other.ID.Value.ToString());
                link += relation.Type == null || relation.Type.Value == null ? "FS" : relation.Type.Value.Abbreviation;
                sal.TimeValue lag = relation.Lag == null ? null : relation.Lag.Value;
                if (lag != null && lag.Value != 0)
                {
                    link += lag.Value > 0 ? "+" : "-";
                    switch (lag.GetType().Name)
                    {
                        case "Percent": case "ElapsedPercent": link += Math.Abs(lag.Value) + "%"; break;
                        case "Hour": link += Math.Abs(lag.Value) + " hrs"; break;
                        case "Week": link += Math.Abs(lag.Value) + " wks"; break;
                        case "ElapsedDay": link += Math.Abs(lag.Value) + " edays"; break;
                        case "Day": link += Math.Abs(lag.Value) + " days"; break;
                        default: link += Math.Abs(Minutes(lag, minutesPerDay)) + " mins"; break;
                    }
                }
                links.Add(link);
            }
            return string.Join(",", links);
        }

        private static IResource ToResource(sal.Resource resource, double minutesPerDay)
        {
            var converted = new SALResource()
            {
                Name = Text(resource.Name),
                MaxUnits = resource.MaxUnits == null ? 0 : resource.MaxUnits.Value,
                Overallocated = resource.Overallocated != null && resource.Overallocated.Value,
                Peak = resource.Peak == null ? 0 : resource.Peak.Value,
                Cost = resource.Cost == null ? 0 : resource.Cost.Value,
                Work = resource.Work == null ? 0 : Minutes(resource.Work.Value, minutesPerDay),
                ResourceType = resource.Type != null && resource.Type.Value is sal.resourcetype.MaterialResource ? ProjectResourceType.Material
                    : resource.Type != null && resource.Type.Value is sal.resourcetype.CostResource ? ProjectResourceType.Cost : ProjectResourceType.Work
            };
            if (resource.StandardRate != null && resource.StandardRate.Rate != null)
            {
                sal.ResourceRate rate = resource.StandardRate.Rate;
                converted.StandardRate = rate.Units == null ? rate.Amount : rate.Amount * 60 / MinutesPerUnit(rate.Units, minutesPerDay);
            }
            return converted;
        }

        private static DateTime Date(object wrapper)
        {
            object value = Convert(wrapper, typeof(DateTime), 0);
            return value == null ? DateTime.MinValue : (DateTime)value;
        }

        private static string Text(object wrapper)
        {
            object value = Convert(wrapper, typeof(string), 0);
            return value == null ? "" : (string)value;
        }
    }
}
