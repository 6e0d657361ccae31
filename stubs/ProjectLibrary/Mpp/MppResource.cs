// Stand-in for ProjectLibrary.Mpp.MppResource of the outside ProjectLibrary: one resource of a
// project file and the tasks it is assigned to.
using System.Collections.Generic;
using System.Text;

namespace ProjectLibrary.Mpp
{
    public class MppResource
    {
        public MppResource()
        {
            Tasks = new List<MppTask>();
        }

        public long Id { get; set; }
        public long UniqueId { get; set; }
        public string Name { get; set; }
        public string Initials { get; set; }
        public string Group { get; set; }
        public string Email { get; set; }
        public string Code { get; set; }
        public string MaterialLabel { get; set; }
        public string StandardRate { get; set; }
        public string OvertimeRate { get; set; }
        public string Notes { get; set; }
        public List<MppTask> Tasks { get; set; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("Name = {0}", Name).AppendLine()
                .AppendFormat("ID = {0}", Id).AppendLine()
                .AppendFormat("Unique Id = {0}", UniqueId).AppendLine()
                .AppendFormat("Initials = {0}", Initials).AppendLine()
                .AppendFormat("Group = {0}", Group).AppendLine()
                .AppendFormat("Email = {0}", Email).AppendLine()
                .AppendFormat("Code = {0}", Code).AppendLine()
                .AppendFormat("Material Label = {0}", MaterialLabel).AppendLine()
                .AppendFormat("Standard Rate = {0}", StandardRate).AppendLine()
                .AppendFormat("Overtime Rate = {0}", OvertimeRate).AppendLine()
                .AppendFormat("Notes = {0}", Notes);
            return sb.ToString();
        }
    }
}
