using java.util;
using sal;

namespace mpxj
{
	/// <summary>
	/// Read a MPXJ task Duration8 property and convert it to a SAL Duration8.
	/// </summary>
	/// <since>2007-Apr-08</since>
	class Duration8Reader : TaskPropertyReader { 

		/// <summary>
		/// A single factory is kept per reader and converts MPXJ units into SAL time values.
		/// </summary>
		private TimeValueFactory _Factory;
		
		/// <summary>constructor</summary>
		public Duration8Reader() {
			_Factory = new TimeValueFactory();
		}

		/// <summary>
		/// Reads a MPXJ task Duration8 property and converts it to a SAL Duration8.
		/// </summary>
		override public void Read(
			net.sf.mpxj.Task aMPXJTask, Task aTask,
			net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject,
			FinderBag aFinderBag) {

			// A null duration or an amount of 0 leaves Duration8 unset, whatever the unit; for
			// example 0 days is dropped, while 2 hours is kept.
			TaskDuration8 _TaskDuration8 = null;
			net.sf.mpxj.Duration _MPXJDuration = aMPXJTask.getDuration(8);
			if (_MPXJDuration != null) {
				net.sf.mpxj.TimeUnit _MPXJTimeUnit = _MPXJDuration.getUnits();
				double _DurationValue = _MPXJDuration.getDuration();

				if (_DurationValue != 0) {
					_TaskDuration8 = new TaskDuration8(
						_Factory.Make(_DurationValue, _MPXJTimeUnit));
				}
			}
			aTask.Duration8 = _TaskDuration8;
		}
	}
}
