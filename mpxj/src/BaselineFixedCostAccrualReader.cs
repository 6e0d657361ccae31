using java.lang;
using sal;

namespace mpxj
{
	/// <summary>
	/// Reader for the MPXJ task BaselineFixedCostAccrual property.
	/// </summary>
	/// <since>2007-Apr-08</since>
	class BaselineFixedCostAccrualReader : TaskPropertyReader { 

		/// <summary>FixedCostAccrual factory.</summary>
		private FixedCostAccrualFactory _Factory;
		
		/// <summary>constructor</summary>
		public BaselineFixedCostAccrualReader() {
			// The factory is created, but Read does not use it.
			_Factory = new FixedCostAccrualFactory();
		}
		
		/// <summary>
		/// Leaves the SAL BaselineFixedCostAccrual unchanged.
		/// </summary>
		override public void Read(
			net.sf.mpxj.Task aMPXJTask, Task aTask,
			net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject,
			FinderBag aFinderBag) {
		}
	}
}
