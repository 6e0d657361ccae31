using java.lang;
using sal;

namespace mpxj
{
	/// <summary>
	/// Read a MPXJ task Flag4 property and convert it to a SAL Flag4.
	/// </summary>
	/// <since>2007-Apr-08</since>
	class Flag4Reader : TaskPropertyReader { 

		/// <summary>
		/// Reads a MPXJ task Flag4 property and converts it to a SAL Flag4.
		/// </summary>
		override public void Read(
			net.sf.mpxj.Task aMPXJTask, Task aTask,
			net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject,
			FinderBag aFinderBag) {

			// Only a true flag is stored; false leaves Flag4 null, so false and unset look the
			// same.
			TaskFlag4 _TaskFlag4 = null;
			bool _FlagBool = aMPXJTask.getFlag(4);
			if (_FlagBool) {
				_TaskFlag4 = new TaskFlag4(_FlagBool);
			}
			aTask.Flag4 = _TaskFlag4;
		}
	}
}
