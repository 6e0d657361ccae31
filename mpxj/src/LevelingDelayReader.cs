using java.util;
using sal;

namespace mpxj
{
	/// <summary>
	/// Read a MPXJ task LevelingDelay property and convert it to a SAL LevelingDelay.
	/// </summary>
	/// <since>2007-Apr-08</since>
	class LevelingDelayReader : TaskPropertyReader { 

		/// <summary>
		/// A single factory is kept per reader and converts MPXJ units into SAL time values.
		/// </summary>
		private TimeValueFactory _Factory;
		
		/// <summary>constructor</summary>
		public LevelingDelayReader() {
			_Factory = new TimeValueFactory();
		}

		/// <summary>
		/// Reads a MPXJ task LevelingDelay property and converts it to a SAL LevelingDelay.
		/// </summary>
		override public void Read(
			net.sf.mpxj.Task aMPXJTask, Task aTask,
			net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject,
			FinderBag aFinderBag) {

			// A null delay or an amount of 0 in any unit leaves LevelingDelay unset, so a zero
			// delay is not stored.
			TaskLevelingDelay _TaskLevelingDelay = null;
			net.sf.mpxj.Duration _MPXJDuration = aMPXJTask.getLevelingDelay();
			if (_MPXJDuration != null) {
				net.sf.mpxj.TimeUnit _MPXJTimeUnit = _MPXJDuration.getUnits();
				double _DurationValue = _MPXJDuration.getDuration();

				if(_DurationValue != 0) {
					_TaskLevelingDelay = 
						new TaskLevelingDelay(
							 _Factory.Make(_DurationValue, _MPXJTimeUnit));
				}
			}
			aTask.LevelingDelay = _TaskLevelingDelay;
		}
	}
}
