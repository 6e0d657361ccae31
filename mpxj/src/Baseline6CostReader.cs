using java.lang;
using sal;

namespace mpxj
{
	/// <summary>
	/// Read a MPXJ task Baseline6Cost property and convert it to a SAL Baseline6Cost.
	/// </summary>
	/// <since>2007-Apr-08</since>
	class Baseline6CostReader : TaskPropertyReader { 

		/// <summary>
		/// Reads a MPXJ task Baseline6Cost property and converts it to a SAL Baseline6Cost.
		/// </summary>
		override public void Read(
			net.sf.mpxj.Task aMPXJTask, Task aTask,
			net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject,
			FinderBag aFinderBag) {

			// A null value and a value of exactly 0 both leave Baseline6Cost unset, so a zero
			// baseline cost is not stored.
			TaskBaseline6Cost _TaskBaseline6Cost = null;
			Number _Number = aMPXJTask.getBaselineCost(6);
			if (_Number != null) {
				double _Baseline6CostValue = _Number.doubleValue();
				if(_Baseline6CostValue != 0)
				{
					_TaskBaseline6Cost = new TaskBaseline6Cost(_Baseline6CostValue);
				}
			}
			aTask.Baseline6Cost = _TaskBaseline6Cost;
		}
	}
}
