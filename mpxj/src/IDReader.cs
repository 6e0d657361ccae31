using java.lang;
using sal;
using s = sal;

namespace mpxj
{
	/// <summary>
	/// Read a MPXJ task ID and convert it to a SAL task ID.
	/// </summary>
	/// <since>2007-Apr-08</since>
	class IDReader : TaskPropertyReader { 

		/// <summary>
		/// Reads a MPXJ task ID and converts it to a SAL task ID.
		/// </summary>
		override public void Read(
			net.sf.mpxj.Task aMPXJTask, s.Task aTask,
			net.sf.mpxj.ProjectFile aMPXJProjectFile, s.Project aProject,
			FinderBag aFinderBag) {
			
			// A task with no MPXJ ID leaves the SAL ID null instead of setting it to zero.
			TaskID _TaskID = null;
			java.lang.Integer _ID = aMPXJTask.getID();
			if (_ID != null) {
				_TaskID = new TaskID(((java.lang.Number)_ID).intValue());
			}
			aTask.ID = _TaskID;
		}
	}
}
