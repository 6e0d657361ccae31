using java.lang;
using sal;

namespace mpxj
{
	/// <summary>
	/// Read a MPXJ task Cost7 property and convert it to a SAL Cost7.
	/// </summary>
	/// <since>2007-Apr-08</since>
	class Cost7Reader : TaskPropertyReader { 

		/// <summary>
		/// Reads a MPXJ task Cost7 property and converts it to a SAL Cost7.
		/// </summary>
		override public void Read(
			net.sf.mpxj.Task aMPXJTask, Task aTask,
			net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject,
			FinderBag aFinderBag) {

			// A null value and a value of exactly 0 both leave Cost7 unset, so a zero cost is not
			// stored.
			TaskCost7 _TaskCost7 = null;
			Number _Number = aMPXJTask.getCost(7);
			if (_Number != null) {
				double _Cost7value = _Number.doubleValue();
				if(_Cost7value != 0)
				{
					_TaskCost7 = new TaskCost7(_Cost7value);
				}
			}
			aTask.Cost7 = _TaskCost7;
		}
	}
}
