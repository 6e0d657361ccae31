using java.util;
using sal;

namespace mpxj
{
	/// <summary>
	/// Read a MPXJ task FinishDate5 property and convert it to a SAL FinishDate5.
	/// </summary>
	/// <since>2007-Apr-08</since>
	class FinishDate5Reader : TaskPropertyReader { 

		/// <summary>
		/// Reads a MPXJ task Finish5 property and converts it to a SAL FinishDate5.
		/// </summary>
		override public void Read(
			net.sf.mpxj.Task aMPXJTask, Task aTask,
			net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject,
			FinderBag aFinderBag) {

			// A missing finish date leaves FinishDate5 null; a present date is converted through
			// JavaDate.
			TaskFinishDate5 _TaskFinishDate5 = null;
			Date _Date = aMPXJTask.getFinish(5);
			if (_Date != null) {
				JavaDate _JavaDate = new JavaDate(_Date);
				_TaskFinishDate5 = new TaskFinishDate5(_JavaDate.Value);
			}
			aTask.FinishDate5 = _TaskFinishDate5;
		}
	}
}
