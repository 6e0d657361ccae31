using System.Xml.Serialization;

namespace SPAInternal.Objects
{
    /// <summary>
    /// A named set shown in the set tree: a set of projects or a set of reports.
    /// </summary>
    [XmlInclude(typeof(ProjectSetItem))]
    [XmlInclude(typeof(ReportSetItem))]
    public abstract class SetBase
    {
        public abstract bool IsAllowedByVersion { get; set; }
        public abstract string Name { get; set; }
        public abstract string Description { get; set; }
        public abstract string Id { get; set; }
        public abstract bool Singleton { get; set; }
        public abstract bool TopMost { get; set; }
        public abstract SetItemType SetType { get; }
        public abstract string ImageName { get; }

        public abstract SetBase Clone();
    }
}
