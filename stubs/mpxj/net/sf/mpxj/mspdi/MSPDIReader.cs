// Stand-in for MPXJ's MSPDIReader: reads MS Project's XML form of a project (MSPDI) into a ProjectFile.
// Units follow the format: currency in hundredths, work as ISO durations (PT8H0M0S) kept in hours,
// durations converted to their DurationFormat, slack and link lag in tenths of a minute, variances in
// thousandths of a minute, rates stored per hour and converted to their rate format.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using net.sf.mpxj.common;

namespace net.sf.mpxj.mspdi
{
    public sealed class MSPDIReader : net.sf.mpxj.reader.ProjectReader
    {
        private const int FirstSubProjectOffset = 8388608;
        private const int SubProjectOffsetStep = 4194304;

        private static readonly string[] TaskDates = { "Start", "Finish", "ActualStart", "ActualFinish", "EarlyStart", "EarlyFinish", "LateStart", "LateFinish", "ConstraintDate", "Deadline", "CreateDate", "Resume", "Stop" };
        private static readonly string[] TaskCurrencies = { "Cost", "FixedCost", "ActualCost", "ActualOvertimeCost", "OvertimeCost", "RemainingCost", "CostVariance", "ACWP", "BCWP", "BCWS" };
        private static readonly string[] TaskWork = { "Work", "ActualWork", "RemainingWork", "OvertimeWork", "ActualOvertimeWork", "RegularWork" };
        private static readonly string[] TaskFlags = { "Critical", "EffortDriven", "Estimated", "ExternalTask", "HideBar", "IgnoreResourceCalendar", "LevelAssignments", "LevelingCanSplit", "Marked", "Milestone", "OverAllocated", "Recurring", "Rollup", "Summary" };
        private static readonly string[] TaskTexts = { "Contact", "ExternalTaskProject", "Hyperlink", "HyperlinkSubAddress", "Name", "Notes", "OutlineNumber", "WBS" };
        private static readonly string[] ResourceCurrencies = { "Cost", "ActualCost", "ActualOvertimeCost", "OvertimeCost", "RemainingCost", "RemainingOvertimeCost", "CostVariance", "CV", "SV", "BCWS", "BCWP", "ACWP", "CostPerUse" };
        private static readonly string[] ResourceWork = { "Work", "ActualWork", "ActualOvertimeWork", "OvertimeWork", "RegularWork", "RemainingWork", "RemainingOvertimeWork" };
        private static readonly string[] ResourceDates = { "AvailableFrom", "AvailableTo", "CreationDate", "Start", "Finish" };
        private static readonly string[] ResourceTexts = { "Code", "EmailAddress", "Group", "HyperlinkAddress", "HyperlinkSubAddress", "Initials", "MaterialLabel", "Name", "Notes" };
        private static readonly Regex IsoDuration = new Regex(@"^(-)?P(?:(\d+)Y)?(?:(\d+)M)?(?:(\d+)D)?(?:T(?:([\d.]+)H)?(?:([\d.]+)M)?(?:([\d.]+)S)?)?$");

        private double m_minutesPerDay;
        private double m_minutesPerWeek;
        private double m_daysPerMonth;
        private Dictionary<string, string> m_fieldNames;

        public ProjectFile read(java.io.File file)
        {
            return read(file.getPath());
        }

        public ProjectFile read(string fileName)
        {
            XElement root;
            try
            {
                root = XDocument.Load(fileName).Root;
            }
            catch (Exception e)
            {
                throw new MPXJException("Error reading file " + fileName + ": " + e.Message, e);
            }
            if (root == null || root.Name.LocalName != "Project")
            {
                throw new MPXJException("File " + fileName + " is not an MS Project XML file.", null);
            }

            ProjectFile project = new ProjectFile();
            readHeader(root, project.getProjectHeader());
            readFieldNames(root);
            Dictionary<string, ProjectCalendar> calendars = readCalendars(root, project);
            readTasks(root, project, calendars);
            readResources(root, project, calendars);
            readAssignments(root, project);
            return project;
        }

        private void readHeader(XElement root, ProjectHeader header)
        {
            m_minutesPerDay = number(value(root, "MinutesPerDay"), 480);
            m_minutesPerWeek = number(value(root, "MinutesPerWeek"), 2400);
            m_daysPerMonth = number(value(root, "DaysPerMonth"), 20);
            header.set("Name", value(root, "Title") ?? value(root, "Name"));
            string guid = value(root, "GUID");
            header.set("GUID", guid == null ? null : new java.util.UUID(guid));
            // The version of MS Project that saved the file names its file type (9, 12, 14...).
            header.set("MppFileType", integerValue(value(root, "SaveVersion")));
            foreach (string name in new[] { "Manager", "Company", "Author", "Category" })
            {
                header.set(name, value(root, name));
            }
            foreach (string name in new[] { "StartDate", "FinishDate", "StatusDate", "LastSaved" })
            {
                header.set(name, date(value(root, name)));
            }
            header.set("NewTasksAreManual", flag(value(root, "NewTasksAreManual")));
            header.set("MinutesPerDay", new java.lang.JDouble(m_minutesPerDay));
        }

        /// <summary>The custom field definitions name each FieldID (FieldName Text1, Number2...).</summary>
        private void readFieldNames(XElement root)
        {
            m_fieldNames = new Dictionary<string, string>();
            foreach (XElement definition in children(child(root, "ExtendedAttributes"), "ExtendedAttribute"))
            {
                string id = value(definition, "FieldID");
                string name = value(definition, "FieldName");
                if (id != null && name != null)
                {
                    m_fieldNames[id] = name;
                }
            }
        }

        private Dictionary<string, ProjectCalendar> readCalendars(XElement root, ProjectFile project)
        {
            Dictionary<string, ProjectCalendar> calendars = new Dictionary<string, ProjectCalendar>();
            Dictionary<ProjectCalendar, string> bases = new Dictionary<ProjectCalendar, string>();
            foreach (XElement element in children(child(root, "Calendars"), "Calendar"))
            {
                string uid = value(element, "UID");
                ProjectCalendar calendar = new ProjectCalendar(integer(uid), value(element, "Name"));
                calendars[uid] = calendar;
                bases[calendar] = value(element, "BaseCalendarUID");
                if (flag(value(element, "IsBaseCalendar")))
                {
                    project.addBaseCalendar(calendar);
                }
            }
            foreach (KeyValuePair<ProjectCalendar, string> entry in bases)
            {
                ProjectCalendar parent;
                if (entry.Value != null && calendars.TryGetValue(entry.Value, out parent) && parent != entry.Key)
                {
                    entry.Key.setParent(parent);
                }
            }
            return calendars;
        }

        private void readTasks(XElement root, ProjectFile project, Dictionary<string, ProjectCalendar> calendars)
        {
            List<XElement> elements = children(child(root, "Tasks"), "Task").ToList();
            // The outline root is the project summary task (UID 0); a file without one gets an empty root.
            if (elements.Count == 0 || value(elements[0], "UID") != "0")
            {
                Task outlineRoot = new Task();
                readTaskFields(new XElement("Task", new XElement("UID", "0"), new XElement("OutlineLevel", "0")), outlineRoot);
                project.addTask(outlineRoot);
            }

            int subProjectOffset = FirstSubProjectOffset;
            foreach (XElement element in elements)
            {
                Task task = new Task();
                readTaskFields(element, task);
                ProjectCalendar calendar;
                string calendarUID = value(element, "CalendarUID");
                if (calendarUID != null && calendars.TryGetValue(calendarUID, out calendar))
                {
                    task.setCalendar(calendar);
                }
                string subProjectName = value(element, "SubprojectName");
                if (flag(value(element, "IsSubproject")) && !string.IsNullOrEmpty(subProjectName))
                {
                    task.setSubProject(new SubProject(subProjectName, subProjectOffset));
                    task.set("SubprojectTasksUniqueIDOffset", new java.lang.Integer(subProjectOffset));
                    subProjectOffset += SubProjectOffsetStep;
                }
                project.addTask(task);
            }

            // The project's durations are those of its summary task.
            Task summary = (Task)project.getAllTasks().get(0);
            project.getProjectHeader().set("Duration", summary.getDuration());
            project.getProjectHeader().set("BaselineDuration", summary.getBaselineDuration());

            // Parents come from the outline levels: each task hangs under the nearest task above it
            // one level up.
            List<Task> levels = new List<Task>();
            for (int index = 0; index < project.getAllTasks().size(); index++)
            {
                Task task = (Task)project.getAllTasks().get(index);
                int level = index == 0 ? 0 : Math.Max(1, NumberHelper.getInt(task.getOutlineLevel()));
                if (index > 0)
                {
                    levels[Math.Min(level, levels.Count) - 1].addChildTask(task);
                }
                levels.RemoveRange(Math.Min(level, levels.Count), levels.Count - Math.Min(level, levels.Count));
                levels.Add(task);
            }

            foreach (XElement element in elements)
            {
                Task task = project.getTaskByUniqueID(new java.lang.Integer(integer(value(element, "UID"))));
                foreach (XElement link in children(element, "PredecessorLink"))
                {
                    Task predecessor = project.getTaskByUniqueID(new java.lang.Integer(integer(value(link, "PredecessorUID"))));
                    if (predecessor != null)
                    {
                        RelationType type = RelationType.getInstance(integer(value(link, "Type") ?? "1")) ?? RelationType.FINISH_START;
                        Duration lag = convert(number(value(link, "LinkLag"), 0) / 600, integer(value(link, "LagFormat") ?? "7"));
                        task.addPredecessor(new Relation(predecessor, type, lag));
                    }
                }
            }
        }

        private void readTaskFields(XElement element, Task task)
        {
            int format = integer(value(element, "DurationFormat") ?? "7");
            task.set("UniqueID", new java.lang.Integer(integer(value(element, "UID"))));
            foreach (string name in new[] { "ID", "OutlineLevel", "PhysicalPercentComplete" })
            {
                task.set(name, integerValue(value(element, name)));
            }
            task.set("PercentageComplete", numberValue(value(element, "PercentComplete"), 1));
            task.set("PercentageWorkComplete", numberValue(value(element, "PercentWorkComplete"), 1));
            foreach (string name in TaskDates)
            {
                task.set(name, date(value(element, name)));
            }
            task.set("PreleveledStart", date(value(element, "PreLeveledStart")));
            task.set("PreleveledFinish", date(value(element, "PreLeveledFinish")));
            foreach (string name in TaskCurrencies)
            {
                task.set(name, numberValue(value(element, name), 0.01));
            }
            foreach (string name in TaskWork)
            {
                task.set(name, work(value(element, name)));
            }
            foreach (string name in new[] { "Duration", "ActualDuration", "RemainingDuration" })
            {
                task.set(name, duration(value(element, name), format));
            }
            foreach (string name in new[] { "TotalSlack", "FreeSlack", "StartSlack", "FinishSlack" })
            {
                task.set(name, minutes(value(element, name), 10, format));
            }
            foreach (string name in new[] { "StartVariance", "FinishVariance", "DurationVariance" })
            {
                task.set(name, minutes(value(element, name), 1000, format));
            }
            task.set("WorkVariance", minutes(value(element, "WorkVariance"), 1000, 5));
            task.set("LevelingDelay", minutes(value(element, "LevelingDelay"), 10, integer(value(element, "LevelingDelayFormat") ?? "7")));
            foreach (string name in TaskFlags)
            {
                task.set(name, flag(value(element, name)));
            }
            task.set("SubprojectReadOnly", flag(value(element, "IsSubprojectReadOnly")));
            // A task is active unless the file says otherwise.
            task.set("Active", value(element, "Active") == null || flag(value(element, "Active")));
            task.set("TaskMode", flag(value(element, "Manual")) ? TaskMode.MANUALLY_SCHEDULED : TaskMode.AUTO_SCHEDULED);
            foreach (string name in TaskTexts)
            {
                task.set(name, value(element, name));
            }
            string guid = value(element, "GUID");
            task.set("GUID", guid == null ? null : new java.util.UUID(guid));
            string priority = value(element, "Priority");
            task.set("Priority", priority == null ? null : Priority.getInstance(integer(priority)));
            task.set("Type", TaskType.getInstance(integer(value(element, "Type") ?? "0")));
            task.set("ConstraintType", ConstraintType.getInstance(integer(value(element, "ConstraintType") ?? "0")));
            task.set("FixedCostAccrual", AccrueType.getInstance(integer(value(element, "FixedCostAccrual") ?? "3")));
            task.set("EarnedValueMethod", EarnedValueMethod.getInstance(integer(value(element, "EarnedValueMethod") ?? "0")));

            foreach (XElement baseline in children(element, "Baseline"))
            {
                string prefix = "Baseline" + (value(baseline, "Number") == "0" ? "" : value(baseline, "Number"));
                task.set(prefix + "Start", date(value(baseline, "Start")));
                task.set(prefix + "Finish", date(value(baseline, "Finish")));
                task.set(prefix + "Duration", duration(value(baseline, "Duration"), integer(value(baseline, "DurationFormat") ?? format.ToString())));
                task.set(prefix + "Work", work(value(baseline, "Work")));
                task.set(prefix + "Cost", numberValue(value(baseline, "Cost"), 0.01));
            }
            readExtendedAttributes(element, task);
        }

        private void readResources(XElement root, ProjectFile project, Dictionary<string, ProjectCalendar> calendars)
        {
            foreach (XElement element in children(child(root, "Resources"), "Resource"))
            {
                Resource resource = new Resource();
                resource.set("UniqueID", new java.lang.Integer(integer(value(element, "UID"))));
                resource.set("ID", integerValue(value(element, "ID")));
                resource.set("Type", ResourceType.getInstance(integer(value(element, "Type") ?? "1")));
                resource.set("AccrueAt", AccrueType.getInstance(integer(value(element, "AccrueAt") ?? "3")));
                resource.set("BookingType", BookingType.getInstance(integer(value(element, "BookingType") ?? "0")));
                foreach (string name in ResourceCurrencies)
                {
                    resource.set(name, numberValue(value(element, name), 0.01));
                }
                resource.set("MaxUnits", numberValue(value(element, "MaxUnits"), 100));
                resource.set("PeakUnits", numberValue(value(element, "PeakUnits"), 100));
                resource.set("PercentWorkComplete", numberValue(value(element, "PercentWorkComplete"), 1));
                foreach (string name in ResourceWork)
                {
                    resource.set(name, work(value(element, name)));
                }
                resource.set("WorkVariance", minutes(value(element, "WorkVariance"), 1000, 5));
                foreach (string name in ResourceDates)
                {
                    resource.set(name, date(value(element, name)));
                }
                foreach (string name in new[] { "Budget", "Enterprise", "Generic", "Inactive" })
                {
                    resource.set(name, flag(value(element, "Is" + name)));
                }
                resource.set("CanLevel", flag(value(element, "CanLevel")));
                resource.set("OverAllocated", flag(value(element, "OverAllocated")));
                foreach (string name in ResourceTexts)
                {
                    resource.set(name, value(element, name));
                }
                resource.set("NtAccount", value(element, "NTAccount"));
                string guid = value(element, "GUID");
                resource.set("GUID", guid == null ? null : new java.util.UUID(guid));
                resource.set("StandardRate", rate(value(element, "StandardRate"), value(element, "StandardRateFormat")));
                resource.set("OvertimeRate", rate(value(element, "OvertimeRate"), value(element, "OvertimeRateFormat")));

                // The base calendar is the one the resource's own calendar derives from.
                ProjectCalendar calendar;
                string calendarUID = value(element, "CalendarUID");
                if (calendarUID != null && calendars.TryGetValue(calendarUID, out calendar))
                {
                    resource.set("BaseCalendar", (calendar.getParent() ?? calendar).getName());
                }

                foreach (XElement baseline in children(element, "Baseline"))
                {
                    string prefix = "Baseline" + (value(baseline, "Number") == "0" ? "" : value(baseline, "Number"));
                    resource.set(prefix + "Work", work(value(baseline, "Work")));
                    resource.set(prefix + "Cost", numberValue(value(baseline, "Cost"), 0.01));
                }
                foreach (IGrouping<int, XElement> table in children(child(element, "Rates"), "Rate").GroupBy(r => integer(value(r, "RateTable") ?? "0")))
                {
                    CostRateTable costRateTable = new CostRateTable();
                    foreach (XElement entry in table.OrderBy(r => date(value(r, "RatesTo"))?.Value ?? DateTime.MaxValue))
                    {
                        Rate standard = rate(value(entry, "StandardRate"), value(entry, "StandardRateFormat"));
                        Rate overtime = rate(value(entry, "OvertimeRate"), value(entry, "OvertimeRateFormat"));
                        costRateTable.add(new CostRateTableEntry(standard, standard.getUnits(), overtime, overtime.getUnits(), numberValue(value(entry, "CostPerUse") ?? "0", 0.01), date(value(entry, "RatesTo"))));
                    }
                    if (table.Key >= 0 && table.Key < 5)
                    {
                        resource.setCostRateTable(table.Key, costRateTable);
                    }
                }
                readExtendedAttributes(element, resource);
                project.addResource(resource);
            }
        }

        private void readAssignments(XElement root, ProjectFile project)
        {
            foreach (XElement element in children(child(root, "Assignments"), "Assignment"))
            {
                ResourceAssignment assignment = new ResourceAssignment();
                assignment.set("UniqueID", new java.lang.Integer(integer(value(element, "UID"))));
                java.lang.Integer resourceUID = new java.lang.Integer(integer(value(element, "ResourceUID")));
                assignment.set("ResourceUID", resourceUID);
                assignment.set("Work", work(value(element, "Work")));
                assignment.set("OvertimeWork", work(value(element, "OvertimeWork")));
                assignment.set("WorkContour", WorkContour.getInstance(integer(value(element, "WorkContour") ?? "0")));
                assignment.setTask(project.getTaskByUniqueID(new java.lang.Integer(integer(value(element, "TaskUID")))));
                assignment.setResource(project.getResourceByUniqueID(resourceUID));
                project.addResourceAssignment(assignment);
            }
        }

        /// <summary>
        /// Custom field values, named through the file's field definitions (or MS Project's task field
        /// numbers when the file has none) and converted by the field's kind.
        /// </summary>
        private void readExtendedAttributes(XElement element, FieldContainer container)
        {
            foreach (XElement attribute in children(element, "ExtendedAttribute"))
            {
                string name = fieldName(value(attribute, "FieldID"));
                string text = value(attribute, "Value");
                if (name == null)
                {
                    continue;
                }
                if (name.StartsWith("Text") || name.StartsWith("OutlineCode"))
                {
                    container.set(name, text);
                }
                else if (name.StartsWith("Number"))
                {
                    container.set(name, numberValue(text, 1));
                }
                else if (name.StartsWith("Cost"))
                {
                    container.set(name, numberValue(text, 0.01));
                }
                else if (name.StartsWith("Flag"))
                {
                    container.set(name, flag(text));
                }
                else if (name.StartsWith("Date") || name.StartsWith("Start") || name.StartsWith("Finish"))
                {
                    container.set(name, date(text));
                }
                else if (name.StartsWith("Duration"))
                {
                    container.set(name, duration(text, integer(value(attribute, "DurationFormat") ?? "7")));
                }
            }
        }

        private string fieldName(string fieldID)
        {
            string name;
            if (fieldID == null)
            {
                return null;
            }
            if (m_fieldNames.TryGetValue(fieldID, out name))
            {
                return name;
            }
            int id;
            if (!int.TryParse(fieldID, out id))
            {
                return null;
            }
            int[] text = { 188743731, 188743734, 188743737, 188743740, 188743743, 188743746, 188743747, 188743748, 188743749, 188743750 };
            int[] number = { 188743767, 188743768, 188743769, 188743770, 188743771 };
            int slot = Array.IndexOf(text, id);
            if (slot >= 0) return "Text" + (slot + 1);
            if (id >= 188743997 && id <= 188744016) return "Text" + (id - 188743997 + 11);
            slot = Array.IndexOf(number, id);
            if (slot >= 0) return "Number" + (slot + 1);
            if (id >= 188743982 && id <= 188743996) return "Number" + (id - 188743982 + 6);
            if (id >= 188743752 && id <= 188743761) return "Flag" + (id - 188743752 + 1);
            if (id >= 188743972 && id <= 188743981) return "Flag" + (id - 188743972 + 11);
            if (id >= 188743945 && id <= 188743954) return "Date" + (id - 188743945 + 1);
            return null;
        }

        private Duration duration(string iso, int format)
        {
            double? hours = isoHours(iso);
            return hours == null ? null : convert(hours.Value, format);
        }

        private Duration work(string iso)
        {
            double? hours = isoHours(iso);
            return hours == null ? null : Duration.getInstance(hours.Value, TimeUnit.HOURS);
        }

        private Duration minutes(string amount, double divisor, int format)
        {
            return amount == null ? null : convert(number(amount, 0) / divisor / 60, format);
        }

        private static double? isoHours(string iso)
        {
            Match match = iso == null ? Match.Empty : IsoDuration.Match(iso.Trim());
            if (!match.Success)
            {
                return null;
            }
            Func<int, double> part = i => match.Groups[i].Success ? number(match.Groups[i].Value, 0) : 0;
            double hours = part(2) * 365 * 24 + part(3) * 30 * 24 + part(4) * 24 + part(5) + part(6) / 60 + part(7) / 3600;
            return match.Groups[1].Success ? -hours : hours;
        }

        /// <summary>Converts hours to an MSPDI duration format (3 m, 5 h, 7 d, 9 w, 11 mo, elapsed +1, estimated +32).</summary>
        private Duration convert(double hours, int format)
        {
            if (format >= 35)
            {
                format -= 32;
            }
            switch (format)
            {
                case 3: return Duration.getInstance(hours * 60, TimeUnit.MINUTES);
                case 4: return Duration.getInstance(hours * 60, TimeUnit.ELAPSED_MINUTES);
                case 5: return Duration.getInstance(hours, TimeUnit.HOURS);
                case 6: return Duration.getInstance(hours, TimeUnit.ELAPSED_HOURS);
                case 8: return Duration.getInstance(hours / 24, TimeUnit.ELAPSED_DAYS);
                case 9: return Duration.getInstance(hours * 60 / m_minutesPerWeek, TimeUnit.WEEKS);
                case 10: return Duration.getInstance(hours / (24 * 7), TimeUnit.ELAPSED_WEEKS);
                case 11: return Duration.getInstance(hours * 60 / (m_minutesPerDay * m_daysPerMonth), TimeUnit.MONTHS);
                case 12: return Duration.getInstance(hours / (24 * 30), TimeUnit.ELAPSED_MONTHS);
                case 19: return Duration.getInstance(hours, TimeUnit.PERCENT);
                case 20: return Duration.getInstance(hours, TimeUnit.ELAPSED_PERCENT);
                default: return Duration.getInstance(hours * 60 / m_minutesPerDay, TimeUnit.DAYS);
            }
        }

        /// <summary>Rates are stored per hour; the format (1 m, 2 h, 3 d, 4 w, 5 mo, 7 y) gives the unit shown.</summary>
        private Rate rate(string perHour, string format)
        {
            if (perHour == null)
            {
                return null;
            }
            double amount = number(perHour, 0);
            switch (integer(format ?? "2"))
            {
                case 1: return new Rate(amount / 60, TimeUnit.MINUTES);
                case 3: return new Rate(amount * m_minutesPerDay / 60, TimeUnit.DAYS);
                case 4: return new Rate(amount * m_minutesPerWeek / 60, TimeUnit.WEEKS);
                case 5: return new Rate(amount * m_minutesPerDay * m_daysPerMonth / 60, TimeUnit.MONTHS);
                case 7: return new Rate(amount * m_minutesPerDay * m_daysPerMonth * 12 / 60, TimeUnit.YEARS);
                default: return new Rate(amount, TimeUnit.HOURS);
            }
        }

        private static XElement child(XElement parent, string name)
        {
            return parent == null ? null : parent.Elements().FirstOrDefault(e => e.Name.LocalName == name);
        }

        private static IEnumerable<XElement> children(XElement parent, string name)
        {
            return parent == null ? Enumerable.Empty<XElement>() : parent.Elements().Where(e => e.Name.LocalName == name);
        }

        private static string value(XElement parent, string name)
        {
            XElement element = child(parent, name);
            return element == null ? null : element.Value;
        }

        private static bool flag(string text)
        {
            return text == "1" || string.Equals(text, "true", StringComparison.OrdinalIgnoreCase);
        }

        private static int integer(string text)
        {
            return (int)number(text, 0);
        }

        private static double number(string text, double fallback)
        {
            double result;
            return text != null && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out result) ? result : fallback;
        }

        private static java.lang.Integer integerValue(string text)
        {
            return text == null ? null : new java.lang.Integer(integer(text));
        }

        private static java.lang.Number numberValue(string text, double factor)
        {
            return text == null ? null : new java.lang.JDouble(number(text, 0) * factor);
        }

        private static java.util.Date date(string text)
        {
            DateTime result;
            return text != null && DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out result) ? new java.util.Date(result) : null;
        }
    }
}
