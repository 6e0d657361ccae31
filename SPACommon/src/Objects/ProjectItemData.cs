/*
 * Pairs an item's name with its project data, kept as a single string.
 */
namespace SPACommon.Objects
{
    public class ProjectItemData
    {
        public string Name { get; set; }
        public string ProjectData { get; set; }
    }
}
