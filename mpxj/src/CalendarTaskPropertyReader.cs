/*
 * Links a task to the sal calendar whose unique ID matches the task's MPXJ calendar, looking it up
 * through the calendar finder in the FinderBag.
 */
using mpxj;

namespace mpxj {
	using sal;
	using net.sf.mpxj;


	internal class CalendarTaskPropertyReader : TaskPropertyReader {
		public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag) {
			TaskCalendar tcal = null;

			net.sf.mpxj.ProjectCalendar MPXJCalendar = aMPXJTask.getCalendar();
			if (MPXJCalendar != null) {
				// The MPXJ unique ID is cast to java.lang.Number and narrowed to an int to build
				// the lookup key.
				CalendarUniqueID calUniqueID = new CalendarUniqueID(((java.lang.Number)MPXJCalendar.getUniqueID()).intValue());
				sal.Calendar cal = aFinderBag.CalendarFinder.Find(calUniqueID);
				// If the finder returns null for that ID, the task's calendar is set to null.
				if (cal != null) {
					tcal = new TaskCalendar(cal);
				}
			}

			aTask.Calendar = tcal;
		}
	}
}
