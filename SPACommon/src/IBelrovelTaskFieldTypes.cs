/*
 * Holds a fixed lookup from task field names to their TaskFieldType, so a field's kind can be
 * found from its name alone. The static constructor fills one shared dictionary once, before
 * GetFieldType or FieldNames is first used. Most names are written out one by one, while numbered
 * families are added in loops. GetFieldType reads single entries and FieldNames exposes every
 * registered name. Nothing outside the constructor writes to the table.
 */
using System;
using System.Collections.Generic;
using SPACommon;

namespace SPACommon
{
    /*A dictionary of fieldNames to their types so that the type can be accessed without having to first get an object
      of type T*/
    public class IBelrovelTaskFieldTypes
    {
        /// <summary>
        /// Built with the default string comparer, so lookups are case-sensitive and exact: "Name"
        /// is found but "name" is not.
        /// </summary>
        private static Dictionary<string, TaskFieldType> fieldNameToType = new Dictionary<string, TaskFieldType>();

        /// <summary>
        /// Runs once per application domain before the first access to any static member, so the
        /// table is complete whenever it is read. Each assignment uses the indexer rather than Add,
        /// so a name set twice keeps its last value instead of throwing.
        /// </summary>
        static IBelrovelTaskFieldTypes()
        {
            fieldNameToType["Active"]							=		TaskFieldType.Flag;
            fieldNameToType["ACWP"]								=		TaskFieldType.Cost;
            fieldNameToType["ActualDuration"]					=		TaskFieldType.Duration;
            fieldNameToType["ActualFinish"		]				=		TaskFieldType.Date;
            fieldNameToType["ActualOvertimeCost"]				=		TaskFieldType.Cost;
            fieldNameToType["ActualOvertimeWork"]				=		TaskFieldType.Duration;
            fieldNameToType["ActualStart"]						=		TaskFieldType.Date;
            fieldNameToType["ActualWork"]						=		TaskFieldType.Duration;
            fieldNameToType["BaselineCost"]						=		TaskFieldType.Cost;
            fieldNameToType["BaselineDuration"]					=		TaskFieldType.Duration;
            fieldNameToType["BaselineDurationText"]				=		TaskFieldType.Text;
            fieldNameToType["BaselineDurationEstimated"]		=		TaskFieldType.Duration;
            fieldNameToType["BaselineFinish"]					=		TaskFieldType.Date;
            fieldNameToType["BaselineFinishText"]				=		TaskFieldType.Text;
            fieldNameToType["BaselineStart"]					=		TaskFieldType.Date;
            fieldNameToType["BaselineStartText"]				=		TaskFieldType.Text;
            fieldNameToType["BaselineWork"]						=		TaskFieldType.Duration;
            fieldNameToType["BCWP"]								=		TaskFieldType.Cost;
            fieldNameToType["BCWS"]								=		TaskFieldType.Cost;
            fieldNameToType["BestCaseDuration"]					=		TaskFieldType.Duration;
            fieldNameToType["WorstCaseDuration"]				=		TaskFieldType.Duration;
            fieldNameToType["MostLikelyCaseDuration"]			=		TaskFieldType.Duration;
            fieldNameToType["ConstraintType"]					=		TaskFieldType.Constraint;
            fieldNameToType["ConstraintType2"]					=		TaskFieldType.Constraint;
            fieldNameToType["ConstraintDate"]					=		TaskFieldType.Date;
            fieldNameToType["ConstraintDate2"]					=		TaskFieldType.Date;
            fieldNameToType["Cost"]								=		TaskFieldType.Cost;

            // Adds "Cost1" through "Cost10", both ends included, alongside the plain "Cost" entry
            // above; "Cost0" and "Cost11" are not registered.
            for (int i = 1; i <= 10; i++)
            {
                fieldNameToType["Cost" + i] = TaskFieldType.Cost;
            }

            fieldNameToType["CostVariance"]						=		TaskFieldType.Cost;
            fieldNameToType["Created"]							=		TaskFieldType.Date;
            fieldNameToType["Critical"]							=		TaskFieldType.Flag;
            fieldNameToType["Deadline"]							=		TaskFieldType.Date;

            // Registers "Date1" through "Date10"; there is no plain "Date" entry.
            for (int i = 1; i <= 10; i++)
            {
                fieldNameToType["Date" + i] = TaskFieldType.Date;
            }

            fieldNameToType["Duration"]							=		TaskFieldType.Duration;
            fieldNameToType["DurationText"]						=		TaskFieldType.Text;

            // Numbered duration names "Duration1" to "Duration10" sit beside the plain "Duration"
            // and "DurationText" entries.
            for (int i = 1; i <= 10; i++)
            {
                fieldNameToType["Duration" + i] = TaskFieldType.Duration;
            }

            // Only the numbered forms "DurationEstimated1" to "DurationEstimated10" are
            // registered; the one un-numbered estimated name in the table is
            // "BaselineDurationEstimated".
            for (int i = 1; i <= 10; i++)
            {
                fieldNameToType["DurationEstimated" + i] = TaskFieldType.Duration;
            }

            fieldNameToType["DurationVariance"]					=		TaskFieldType.Duration;
            fieldNameToType["EarlyFinish"]						=		TaskFieldType.Date;
            fieldNameToType["EarlyStart"]						=		TaskFieldType.Date;
            fieldNameToType["ExternalTask"]						=		TaskFieldType.Flag;
            fieldNameToType["Finish"]							=		TaskFieldType.Date;
            fieldNameToType["FinishText"]						=		TaskFieldType.Text;
            fieldNameToType["EarlyStart"]						=		TaskFieldType.Date;

            // "Finish1" to "Finish10" are Date fields, like the plain "Finish".
            for (int i = 1; i <= 10; i++)
            {
                fieldNameToType["Finish" + i] = TaskFieldType.Date;
            }

            fieldNameToType["FinishSlack"]						=		TaskFieldType.Duration;
            fieldNameToType["FinishVariance"]					=		TaskFieldType.Duration;

            // The flag family is twice as long as the cost and date families, running from "Flag1"
            // to "Flag20".
            for (int i = 1; i <= 20; i++)
            {
                fieldNameToType["Flag" + i] = TaskFieldType.Flag;
            }
            fieldNameToType["FreeSlack"]						=		TaskFieldType.Duration;
            fieldNameToType["ID"]								=		TaskFieldType.ID;
            fieldNameToType["LateFinish"]						=		TaskFieldType.Date;
            fieldNameToType["LateStart"]						=		TaskFieldType.Date;
            fieldNameToType["LevelIndividualAssignments"]		=		TaskFieldType.Flag;
            fieldNameToType["LevelingCanSplit"]					=		TaskFieldType.Flag;
            fieldNameToType["LevelingDelay"]					=		TaskFieldType.Duration;
            fieldNameToType["LinkedFields"]						=		TaskFieldType.Flag;
            fieldNameToType["Manual"]							=		TaskFieldType.Flag;
            fieldNameToType["Marked"]							=		TaskFieldType.Flag;
            fieldNameToType["Milestone"]						=		TaskFieldType.Flag;
            fieldNameToType["Name"]								=		TaskFieldType.Text;
            fieldNameToType["Notes"]                            = TaskFieldType.Text;

            // "Number1" to "Number20" are registered as Number, the same type as "OutlineLevel"
            // and "Priority".
            for (int i = 1; i <= 20; i++)
            {
                fieldNameToType["Number" + i] = TaskFieldType.Number;
            }

            // Unlike most entries, "OutlineChildren" and "Resources" are typed as lists of tasks
            // and resources, not single values.
            fieldNameToType["OutlineChildren"]					=		TaskFieldType.TaskList;
            fieldNameToType["OutlineLevel"]						=		TaskFieldType.Number;

            // Outline codes are typed as Text, so callers treat them as strings, not as numbers or
            // IDs.
            for (int i = 1; i <= 10; i++)
            {
                fieldNameToType["OutlineCode" + i] = TaskFieldType.Text;
            }

            fieldNameToType["OutlineNumber"]					=		TaskFieldType.Text;
            fieldNameToType["Overallocated"]					=		TaskFieldType.Flag;
            fieldNameToType["OvertimeCost"]						=		TaskFieldType.Cost;
            fieldNameToType["OvertimeWork"]						=		TaskFieldType.Duration;
            // Both percentage fields use a separate Percent type, not Number.
            fieldNameToType["PercentComplete"]					=		TaskFieldType.Percent;
            fieldNameToType["PercentWorkComplete"]				=		TaskFieldType.Percent;
            fieldNameToType["Predecessors"]						=		TaskFieldType.Text;
            fieldNameToType["PreleveledFinish"]					=		TaskFieldType.Date;
            fieldNameToType["PreleveledStart"]					=		TaskFieldType.Date;
            fieldNameToType["Priority"]							=		TaskFieldType.Number;
            fieldNameToType["Project"]							=		TaskFieldType.Text;
            fieldNameToType["Recurring"]						=		TaskFieldType.Flag;
            fieldNameToType["RegularWork"]						=		TaskFieldType.Duration;
            fieldNameToType["RemainingCost"]					=		TaskFieldType.Cost;
            fieldNameToType["RemainingDuration"]				=		TaskFieldType.Duration;
            fieldNameToType["RemainingOvertimeCost"]			=		TaskFieldType.Cost;
            fieldNameToType["RemainingOvertimeWork"]			=		TaskFieldType.Duration;
            fieldNameToType["RemainingWork"]					=		TaskFieldType.Duration;
            fieldNameToType["ResourceInitials"]					=		TaskFieldType.Text;
            fieldNameToType["ResourceNames"]					=		TaskFieldType.Text;
            fieldNameToType["Resources"]						=		TaskFieldType.ResourceList;
            fieldNameToType["Resume"]							=		TaskFieldType.Date;
            fieldNameToType["Rollup"]							=		TaskFieldType.Flag;
            fieldNameToType["ScheduledDuration"]				=		TaskFieldType.Duration;
            fieldNameToType["ScheduledStart"]					=		TaskFieldType.Date;
            fieldNameToType["ScheduledFinish"]					=		TaskFieldType.Date;
            fieldNameToType["Start"]							=		TaskFieldType.Date;
            fieldNameToType["StartText"]						=		TaskFieldType.Text;

            // "Start1" to "Start10" are Date fields, like the plain "Start".
            for (int i = 1; i <= 10; i++)
            {
                fieldNameToType["Start" + i] = TaskFieldType.Date;
            }

            fieldNameToType["StartSlack"]						=		TaskFieldType.Duration;
            fieldNameToType["StartVariance"]					=		TaskFieldType.Duration;
            fieldNameToType["StatusDate"]						=		TaskFieldType.Date;
            fieldNameToType["Stop"]								=		TaskFieldType.Date;
            fieldNameToType["Subproject"]						=		TaskFieldType.Text;
            fieldNameToType["Successors"]						=		TaskFieldType.Text;
            fieldNameToType["Summary"]							=		TaskFieldType.Flag;
            // Text is the largest family, with thirty slots from "Text1" to "Text30".
            for (int i = 1; i <= 30; i++)
            {
                fieldNameToType["Text" + i] = TaskFieldType.Text;
            }
            fieldNameToType["TotalSlack"]						=		TaskFieldType.Duration;
            // "ID" and "UniqueID" are the only two entries typed as ID.
            fieldNameToType["UniqueID"]							=		TaskFieldType.ID;
            fieldNameToType["UniqueQualifier"]					=		TaskFieldType.Text;
            fieldNameToType["UniqueIDPredecessors"]             =       TaskFieldType.Text;
            fieldNameToType["UniqueIDSuccessors"]               =       TaskFieldType.Text;
            fieldNameToType["VAC"]								=		TaskFieldType.Cost;
            fieldNameToType["Warning"]							=		TaskFieldType.Flag;
            fieldNameToType["WBS"]								=		TaskFieldType.Text;
            fieldNameToType["WBSPredecessors"]					=		TaskFieldType.Text;
            fieldNameToType["WBSSuccessors"]					=		TaskFieldType.Text;
            fieldNameToType["Work"]								=		TaskFieldType.Duration;
            fieldNameToType["WorkVariance"]						=		TaskFieldType.Duration;
        }

        /// <summary>
        /// Get the TaskFieldType associated with the field name
        /// </summary>
        public static TaskFieldType GetFieldType(String fieldName)
        {
            // The dictionary indexer is used rather than TryGetValue, so an unregistered name
            // throws KeyNotFoundException and a null name throws ArgumentNullException. For
            // example, "Text30" returns Text, but "Text31" throws.
            return fieldNameToType[fieldName];
        }

        /// <summary>
        /// Every field name that has a type, in the order the types were set.
        /// </summary>
        public static IEnumerable<String> FieldNames
        {
            // Returns the dictionary's own key collection, a live read-only view, not a copy.
            get { return fieldNameToType.Keys; }
        }
    }
}
