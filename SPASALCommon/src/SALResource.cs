using SPACommon;

namespace SPASALCommon
{
    /// <summary>
    /// A resource of a project read through SAL, as the analyser's criteria and renderers see it.
    /// Work is in minutes, rates per hour.
    /// </summary>
    public class SALResource : IResource
    {
        public string Name { get; set; }
        public ProjectResourceType ResourceType { get; set; }
        public double MaxUnits { get; set; }
        public double Peak { get; set; }
        public bool Overallocated { get; set; }
        public double StandardRate { get; set; }
        public double Cost { get; set; }
        public double Work { get; set; }
    }
}
