// Stand-in for ProjectLibrary.Mpp.MppProjectHeader of the outside ProjectLibrary: the project
// properties the viewer shows.
namespace ProjectLibrary.Mpp
{
    public class MppProjectHeader
    {
        public string UniqueId { get; set; }
        public string Name { get; set; }
        public string Manager { get; set; }
        public string Company { get; set; }
        public string Author { get; set; }
        public string Category { get; set; }
        public string FullApplicationName { get; set; }
        public float ActualCost { get; set; }
        public double ActualDuration { get; set; }
    }
}
