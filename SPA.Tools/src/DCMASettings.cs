/*
 * Holds settings as auto-properties with no logic or validation: an application folder, a project
 * set, LOE mapping, field, value and filter name, a planning period with an end date, two flags, a
 * TaskAbstracter and Criteria keyed by int. Each property keeps its type's default until set.
 */
namespace SPA.Tools
{
    using System;
    using System.Collections.Generic;
    using SPAInternal.Objects;
    using SPACommon;
    using SPAInternal;

    public class DCMASettings
    {
        public string ApplicationFolder { get; set; }

        public MappingRelationship LOEMappingRelationship { get; set; }

        public CriteriaFieldDefinition LOEFieldDefinition { get; set; }

        public string LOEFieldValue { get; set; }

        public string LOEFilterName { get; set; }

        public ProjectSetItem ProjectItem { get; set; }

        public DetailPlanningPeriod PlanningPeriod { get; set; }

        public DateTime DetailPeriodEndDate { get; set; }

        public bool AutoCalculateCPLI { get; set; }

        public bool IgnoreConstraints { get; set; }

        public TaskAbstracter TaskAbstracter { get; set; }

        public Dictionary<int, SPACommon.Objects.Criteria> Criteria { get; set; }
    }
}
