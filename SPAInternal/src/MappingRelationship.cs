namespace SPAInternal
{
    /// <summary>
    /// How tasks of one kind (for example level-of-effort tasks) are recognised in a schedule: not
    /// at all, by a filter, by a flag or text field, or by a field holding a given value.
    /// </summary>
    public enum MappingRelationship
    {
        None,
        NotIdentified,
        Filter,
        FlagFilter,
        StepFilter,
        WordTag,
        CustomFilter,
        CustomFieldIsTrue,
        CustomFieldContainsString,
        StandardBoolean,
        StandardDuration
    }
}
