using java.lang;
using sal;

namespace mpxj
{
	/// <summary>
	/// Read a MPXJ task BudgetCost property and convert it to a SAL BudgetCost.
	/// </summary>
	/// <since>2007-Apr-08</since>
	class BudgetCostReader : TaskPropertyReader { 

		/// <summary>
		/// Sets the SAL BudgetCost; no MPXJ budget cost is read, so it stays unset.
		/// </summary>
		override public void Read(
			net.sf.mpxj.Task aMPXJTask, Task aTask,
			net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject,
			FinderBag aFinderBag) {

			// The number is never read from MPXJ, so BudgetCost is always assigned null and any
			// earlier value is cleared.
			TaskBudgetCost _TaskBudgetCost = null;
			Number _Number = null;
			if (_Number != null) {
				double _BudgetCostValue = _Number.doubleValue();
				if(_BudgetCostValue != 0) {
					_TaskBudgetCost = new TaskBudgetCost(_BudgetCostValue);
				}
			}
			aTask.BudgetCost = _TaskBudgetCost;
		}
	}
}
