/*
 * Reads a task's custom duration 2 from MPXJ and stores it on the sal task. The amount and unit
 * are turned into a sal time value by a factory built once per reader.
 */
using mpxj;

namespace mpxj {
	using sal;

	using net.sf.mpxj;
	using java.lang;

	internal class Duration2Reader : TaskPropertyReader {
		private TimeValueFactory _Factory;

		public	Duration2Reader() {
			_Factory = new TimeValueFactory();
		}

		public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag) {
			TaskDuration2 duration2 = null;
			Duration MPXJDuration2 = aMPXJTask.getDuration(2);
			if (MPXJDuration2 != null) {
				TimeUnit MPXJUnit = MPXJDuration2.getUnits();
				double MPXJDuration = MPXJDuration2.getDuration();
				// A zero amount in any unit leaves duration2 null, so 0 days and an absent value
				// look the same on the sal task.
				if (MPXJDuration != 0.0) {
					duration2 = new TaskDuration2(_Factory.Make(MPXJDuration, MPXJUnit));
				}
			}

			aTask.Duration2 = duration2;
		}
	}
}
