using java.lang;
using sal;

namespace mpxj
{
	/// <summary>
	/// Read a MPXJ task Flag12 property and convert it to a SAL Flag12.
	/// </summary>
	/// <since>2007-Apr-08</since>
	class Flag12Reader : TaskPropertyReader { 

		/// <summary>
		/// Reads a MPXJ task Flag12 property and converts it to a SAL Flag12.
		/// </summary>
		override public void Read(
			net.sf.mpxj.Task aMPXJTask, Task aTask,
			net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject,
			FinderBag aFinderBag) {

			// Only a true flag is stored; false leaves Flag12 null, so false and unset are
			// indistinguishable.
			TaskFlag12 _TaskFlag12 = null;
			bool _FlagBool = aMPXJTask.getFlag(12);
			if (_FlagBool) {
				_TaskFlag12 = new TaskFlag12(_FlagBool);
			}
			aTask.Flag12 = _TaskFlag12;
		}
	}
}
