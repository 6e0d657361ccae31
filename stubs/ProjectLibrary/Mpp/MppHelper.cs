// Stand-in for ProjectLibrary.Mpp.MppHelper of the outside ProjectLibrary: reads a project file
// through MPXJ's MPPReader and copies it into the Mpp* types.
using System;
using System.Collections.Generic;
using net.sf.mpxj;

namespace ProjectLibrary.Mpp
{
    public class MppHelper
    {
        private const int CustomTextFieldCount = 30;

        /// <summary>
        /// Throws when the file is missing or cannot be read as a project.
        /// </summary>
        public MppProject LoadProjectFile(string fileName)
        {
            net.sf.mpxj.mpp.MPPReader reader = new net.sf.mpxj.mpp.MPPReader();
            ProjectFile file = reader.read(new java.io.File(fileName));
            ProjectHeader header = file.getProjectHeader();

            MppProject project = new MppProject();
            project.ProjectFilePath = fileName;
            project.StartDate = ToDateTime(header.getStartDate());
            project.FinishDate = ToDateTime(header.getFinishDate());
            project.MppFileType = header.getMppFileType() == null ? 0 : header.getMppFileType().intValue();
            project.Header.UniqueId = header.getGUID() == null ? null : header.getGUID().ToString();
            project.Header.Name = header.getName();
            project.Header.Manager = header.getManager();
            project.Header.Company = header.getCompany();
            project.Header.Author = header.getAuthor();
            project.Header.Category = header.getCategory();

            // The first task is the outline root (the project summary task, unique ID 0): it gives
            // the project's actual cost and duration and is not listed itself, so its children are
            // the top level.
            java.util.List allTasks = file.getAllTasks();
            Task outlineRoot = (Task)allTasks.get(0);
            project.Header.ActualCost = outlineRoot.getActualCost() == null ? 0 : (float)outlineRoot.getActualCost().doubleValue();
            project.Header.ActualDuration = outlineRoot.getActualDuration() == null ? 0 : outlineRoot.getActualDuration().getDuration();

            Dictionary<Task, MppTask> tasks = new Dictionary<Task, MppTask>();
            for (int i = 1; i < allTasks.size(); i++)
            {
                Task task = (Task)allTasks.get(i);
                tasks.Add(task, ReadTask(task));
            }
            // Every task gets the same custom fields: the text fields (Text1 to Text30, in order)
            // that any task of the project sets, an unset one as an empty string.
            for (int field = 1; field <= CustomTextFieldCount; field++)
            {
                bool used = false;
                foreach (Task task in tasks.Keys)
                    used |= task.getText(field) != null;
                if (!used)
                    continue;
                foreach (KeyValuePair<Task, MppTask> pair in tasks)
                    pair.Value.CustomFields.Add(pair.Key.getText(field) ?? string.Empty);
            }
            foreach (KeyValuePair<Task, MppTask> pair in tasks)
            {
                java.util.List childTasks = pair.Key.getChildTasks();
                for (int i = 0; i < childTasks.size(); i++)
                {
                    MppTask child = tasks[(Task)childTasks.get(i)];
                    child.ParentTaskId = pair.Value.Id;
                    pair.Value.ChildTasks.Add(child);
                }
            }
            java.util.List topLevel = outlineRoot.getChildTasks();
            for (int i = 0; i < topLevel.size(); i++)
                project.Tasks.Add(tasks[(Task)topLevel.get(i)]);

            Dictionary<Resource, MppResource> resources = new Dictionary<Resource, MppResource>();
            java.util.List allResources = file.getAllResources();
            for (int i = 0; i < allResources.size(); i++)
            {
                Resource resource = (Resource)allResources.get(i);
                // Unique ID 0 is the file's own unnamed resource, not one the user entered.
                if (ToLong(resource.getUniqueID()) == 0)
                    continue;
                MppResource mppResource = ReadResource(resource);
                resources.Add(resource, mppResource);
                project.Resources.Add(mppResource);
            }

            // A task lists its resources as records of their own with no tasks, so a task and its
            // resources do not lead back to each other (the viewer walks both ways).
            java.util.List assignments = file.getAllResourceAssignments();
            for (int i = 0; i < assignments.size(); i++)
            {
                ResourceAssignment assignment = (ResourceAssignment)assignments.get(i);
                MppTask task;
                MppResource resource;
                if (assignment.getTask() != null && assignment.getResource() != null
                    && tasks.TryGetValue(assignment.getTask(), out task) && resources.TryGetValue(assignment.getResource(), out resource))
                {
                    task.Resources.Add(ReadResource(assignment.getResource()));
                    resource.Tasks.Add(task);
                }
            }
            return project;
        }

        private static MppTask ReadTask(Task task)
        {
            MppTask mppTask = new MppTask();
            mppTask.Id = ToLong(task.getID());
            mppTask.UniqueId = ToLong(task.getUniqueID());
            mppTask.Name = task.getName();
            mppTask.Notes = task.getNotes();
            mppTask.StartDate = ToDateTime(task.getStart());
            mppTask.FinishDate = ToDateTime(task.getFinish());
            mppTask.ActualStartDate = ToDateTime(task.getActualStart());
            mppTask.ActualFinishDate = ToDateTime(task.getActualFinish());
            mppTask.ConstraintDate = ToDateTime(task.getConstraintDate());
            mppTask.Duration = ToTimeSpan(task.getDuration());
            mppTask.PercentageComplete = task.getPercentageComplete() == null ? 0 : task.getPercentageComplete().doubleValue();
            mppTask.Priority = task.getPriority() == null ? MppPriority.None : (MppPriority)task.getPriority().getValue();
            mppTask.ConstraintType = task.getConstraintType() == null ? MppConstraintType.AsSoonAsPossible : (MppConstraintType)task.getConstraintType().getValue();

            java.util.List predecessors = task.getPredecessors();
            if (predecessors != null)
            {
                for (int i = 0; i < predecessors.size(); i++)
                    mppTask.PredecessorTaskIds.Add(ToLong(((Relation)predecessors.get(i)).getTargetTask().getID()));
            }
            return mppTask;
        }

        private static MppResource ReadResource(Resource resource)
        {
            MppResource mppResource = new MppResource();
            mppResource.Id = ToLong(resource.getID());
            mppResource.UniqueId = ToLong(resource.getUniqueID());
            mppResource.Name = resource.getName();
            mppResource.Initials = resource.getInitials();
            mppResource.Group = resource.getGroup();
            mppResource.Email = resource.getEmailAddress();
            mppResource.Code = resource.getCode();
            mppResource.MaterialLabel = resource.getMaterialLabel();
            mppResource.StandardRate = ToRateString(resource.getStandardRate());
            mppResource.OvertimeRate = ToRateString(resource.getOvertimeRate());
            mppResource.Notes = resource.getNotes();
            return mppResource;
        }

        private static long ToLong(java.lang.Integer number)
        {
            return number == null ? 0 : number.intValue();
        }

        /// <summary>
        /// Reads the date's fields through a calendar, so the result is the local wall-clock time.
        /// </summary>
        private static DateTime? ToDateTime(java.util.Date date)
        {
            if (date == null)
                return null;
            java.util.GregorianCalendar calendar = new java.util.GregorianCalendar();
            calendar.setTime(date);
            return new DateTime(calendar.get(java.util.Calendar.YEAR), calendar.get(java.util.Calendar.MONTH) + 1,
                calendar.get(java.util.Calendar.DAY_OF_MONTH), calendar.get(java.util.Calendar.HOUR_OF_DAY),
                calendar.get(java.util.Calendar.MINUTE), calendar.get(java.util.Calendar.SECOND));
        }

        /// <summary>
        /// Working days and weeks count as whole calendar days and weeks; hours and minutes keep
        /// their length; months and years take 30 and 365 days.
        /// </summary>
        private static TimeSpan ToTimeSpan(Duration duration)
        {
            if (duration == null)
                return TimeSpan.Zero;
            double value = duration.getDuration();
            switch (duration.getUnits().getValue())
            {
                case 0:
                case 7:
                    return TimeSpan.FromMinutes(value);
                case 1:
                case 8:
                    return TimeSpan.FromHours(value);
                case 2:
                case 9:
                    return TimeSpan.FromDays(value);
                case 3:
                case 10:
                    return TimeSpan.FromDays(value * 7);
                case 4:
                case 11:
                    return TimeSpan.FromDays(value * 30);
                case 6:
                case 12:
                    return TimeSpan.FromDays(value * 365);
                default:
                    return TimeSpan.Zero;
            }
        }

        private static string ToRateString(Rate rate)
        {
            if (rate == null)
                return string.Empty;
            string[] units = { "min", "h", "d", "w", "mo", "%", "y" };
            int unit = rate.getUnits() == null ? 1 : rate.getUnits().getValue() % 7;
            return string.Format("{0}/{1}", rate.getAmount(), units[unit]);
        }
    }
}
