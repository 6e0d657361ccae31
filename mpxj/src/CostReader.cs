using java.lang;
using sal;

namespace mpxj
{
	/// <summary>
	/// Read a MPXJ task Cost property and convert it to a SAL Cost.
	/// </summary>
	/// <since>2007-Apr-08</since>
	class CostReader : TaskPropertyReader { 

		/// <summary>
		/// Reads a MPXJ task Cost property and converts it to a SAL Cost.
		/// </summary>
		override public void Read(
			net.sf.mpxj.Task aMPXJTask, Task aTask,
			net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject,
			FinderBag aFinderBag) {

			// A null cost and a cost of exactly 0 both leave Cost unset, so zero is never stored
			// as a value.
			TaskCost _TaskCost = null;
			Number _Cost = aMPXJTask.getCost();
			if (_Cost != null) {
				double _TaskCostValue = _Cost.doubleValue();
				if(_TaskCostValue != 0) {
					_TaskCost = new TaskCost(_TaskCostValue);
				}
			}
			aTask.Cost = _TaskCost;
		}
	}
}
