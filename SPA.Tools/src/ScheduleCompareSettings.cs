/*
 * Holds two criteria field types and a task abstracter as plain settable properties, with no
 * validation.
 */
using SPACommon;
using SPAInternal;

namespace SPA.Tools
{
    public class ScheduleCompareSettings
    {
        public CriteriaFieldType UniqueFieldType1 { get; set; }
        public CriteriaFieldType UniqueFieldType2 { get; set; }

        public TaskAbstracter TaskAbstracter { get; set; }
    }
}
