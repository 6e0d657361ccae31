// Stand-in for ProjectLibrary.Mpp.MppProject of the outside ProjectLibrary: one project file as
// MppHelper reads it.
using System;
using System.Collections.Generic;

namespace ProjectLibrary.Mpp
{
    public class MppProject
    {
        public MppProject()
        {
            Tasks = new List<MppTask>();
            Resources = new List<MppResource>();
            Header = new MppProjectHeader();
        }

        public string ProjectFilePath { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? FinishDate { get; set; }
        public int MppFileType { get; set; }
        public MppProjectHeader Header { get; set; }

        /// <summary>
        /// The top-level tasks; the others hang below them in ChildTasks.
        /// </summary>
        public List<MppTask> Tasks { get; set; }
        public List<MppResource> Resources { get; set; }

        public override string ToString()
        {
            return string.Format("{0} ({1} - {2})", Header.Name, StartDate, FinishDate);
        }
    }
}
