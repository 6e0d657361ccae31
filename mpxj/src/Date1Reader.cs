using java.util;
using sal;

namespace mpxj
{
	/// <summary>
	/// Read a MPXJ task Date1 property and convert it to a SAL Date1.
	/// </summary>
	/// <since>2007-Apr-08</since>
	class Date1Reader : TaskPropertyReader { 

		/// <summary>
		/// Reads a MPXJ task Date1 property and converts it to a SAL Date1.
		/// </summary>
		override public void Read(
			net.sf.mpxj.Task aMPXJTask, Task aTask,
			net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject,
			FinderBag aFinderBag) {

			// A missing date leaves Date1 null; a present date is converted through JavaDate.
			TaskDate1 _TaskDate1 = null;
			Date _Date = aMPXJTask.getDate(1);
			if (_Date != null) {
				JavaDate _JavaDate = new JavaDate(_Date);
				_TaskDate1 = new TaskDate1(_JavaDate.Value);
			}
			aTask.Date1 = _TaskDate1;
		}
	}
}
