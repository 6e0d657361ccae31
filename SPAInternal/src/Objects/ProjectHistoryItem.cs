/*
 * Holds a project's friendly name, identifier and task provider, and converts them into a
 * single-file ProjectSetItem.
 */
using System;
using SPACommon;

namespace SPAInternal.Objects
{
    public class ProjectHistoryItem
    {
        public string FriendlyName { get; set; }
        public string ProjectIdentifier { get; set; }
        public string TaskProviderId { get; set; }

        /// <summary>
        /// Each call makes a new Guid Id, so converting the same item twice gives two sets with
        /// different Ids. The file entry's FileName is the friendly name, and Identifier carries
        /// the project identifier.
        /// </summary>
        public ProjectSetItem ToProjectSetItem()
        {
            return new ProjectSetItem()
            {
                CurrentProjectPlaceholder = false,
                Singleton = true,
                TaskProviderId = this.TaskProviderId,
                Name = this.FriendlyName,
                Id = Guid.NewGuid().ToString(),
                ProjectFiles = { 
                    new ProjectFileSet() {
                        FileName = this.FriendlyName,
                        Identifier = this.ProjectIdentifier,
                        UsingPrefilter = false
                    }
                }
            };
        }
    }
}
