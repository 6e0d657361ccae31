/*
 * Resource sheet workspace that wraps each MppResource of a project in a ResourceViewModel. Each
 * one receives the project dates and this sheet as Parent.
 */
using ProjectLibrary.Mpp;
using System;
using System.Collections.Generic;

namespace ProjectViewer.ViewModel
{
    public class ResourceSheetViewModel : WorkspaceViewModel
    {
        private DateTime _projectStartDate;
        private DateTime _projectFinishDate;

        public ResourceSheetViewModel(DateTime? projectStartDate, DateTime? projectFinishDate, List<MppResource> mppResource)
        {
            // Missing project dates become DateTime.MinValue before being passed to each resource.
            _projectStartDate = projectStartDate.GetValueOrDefault();
            _projectFinishDate = projectFinishDate.GetValueOrDefault();
            DisplayName = "Resources";
            Resources = new List<ResourceViewModel>();
            foreach (MppResource resource in mppResource)
            {
                Resources.Add(new ResourceViewModel(_projectStartDate, _projectFinishDate, resource){Parent = this});
            }
        }

        public List<ResourceViewModel> Resources { get; set; }
    }
}
