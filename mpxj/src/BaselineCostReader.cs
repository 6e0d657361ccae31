using java.lang;
using sal;

namespace mpxj
{
	/// <summary>
	/// Read a MPXJ task BaselineCost property and convert it to a SAL BaselineCost.
	/// </summary>
	/// <since>2007-Apr-08</since>
	class BaselineCostReader : TaskPropertyReader { 

		/// <summary>
		/// Reads a MPXJ task BaselineCost property and converts it to a SAL BaselineCost.
		/// </summary>
		override public void Read(
			net.sf.mpxj.Task aMPXJTask, Task aTask,
			net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject,
			FinderBag aFinderBag) {

			// A null value and a value of exactly 0 both leave BaselineCost unset, so a zero
			// baseline is not stored.
			TaskBaselineCost _TaskBaselineCost = null;
			Number _Number = aMPXJTask.getBaselineCost();
			if (_Number != null) {
				double _BaselineCostValue = _Number.doubleValue();
				if(_BaselineCostValue != 0) {
					_TaskBaselineCost = new TaskBaselineCost(_BaselineCostValue);
				}
			}
			aTask.BaselineCost = _TaskBaselineCost;
		}
	}
}
