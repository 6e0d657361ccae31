/*
 * Gantt chart tab for a project. It reuses the TasksViewModel task-list logic over the same tasks
 * and only sets its own title.
 */
using ProjectLibrary.Mpp;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ProjectViewer.ViewModel
{
    public class GanttChartViewModel : TasksViewModel
    {
        public GanttChartViewModel(DateTime startDate, DateTime endDate, List<MppTask> mppTasks)
            :
            base(startDate, endDate, mppTasks)
        {
            DisplayName = "Gantt Chart";
        }
    }
}
