/*
 * Reads a task's sixth baseline duration from MPXJ and stores it on the sal task. The amount and
 * time unit are converted into a sal time value by this reader's TimeValueFactory.
 */
using mpxj;

namespace mpxj {
	using sal;

	using net.sf.mpxj;
	using java.lang;

	internal class Baseline6DurationReader : TaskPropertyReader {
		/// <summary>
		/// Created once in the constructor and reused by each Read call on this reader instance.
		/// </summary>
		private TimeValueFactory _Factory;

		public	Baseline6DurationReader() {
			_Factory = new TimeValueFactory();
		}

		public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag) {
			TaskBaseline6Duration baseline6Duration = null;
			Duration MPXJBaseline6Duration = aMPXJTask.getBaselineDuration(6);
			if (MPXJBaseline6Duration != null) {
				TimeUnit MPXJUnit = MPXJBaseline6Duration.getUnits();
				double MPXJDuration = MPXJBaseline6Duration.getDuration();
				// Only the numeric amount decides: 0.0 in any unit leaves baseline6Duration null,
				// while 2.5 days is converted.
				if (MPXJDuration != 0.0) {
					baseline6Duration = new TaskBaseline6Duration(_Factory.Make(MPXJDuration, MPXJUnit));
				}
			}

			aTask.Baseline6Duration = baseline6Duration;
		}
	}
}
