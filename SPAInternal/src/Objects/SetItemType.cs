namespace SPAInternal.Objects
{
    public enum SetItemType
    {
        ProjectSet,
        ReportSet
    }
}
