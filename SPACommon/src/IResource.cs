namespace SPACommon
{
    /// <summary>
    /// A resource of a project, as the task provider reads it.
    /// </summary>
    public interface IResource
    {
        string Name { get; set; }
        ProjectResourceType ResourceType { get; set; }
        double MaxUnits { get; set; }
        /// <summary>
        /// The highest allocation of the resource at any time, in the units of MaxUnits.
        /// </summary>
        double Peak { get; set; }
        bool Overallocated { get; set; }
        double StandardRate { get; set; }
        double Cost { get; set; }
        double Work { get; set; }
    }
}
