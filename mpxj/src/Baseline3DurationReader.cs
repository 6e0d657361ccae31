/*
 * Reads a task's third baseline duration from MPXJ and stores it on the sal task. The amount and
 * time unit are turned into a sal time value by this reader's TimeValueFactory.
 */
using mpxj;

namespace mpxj {
	using sal;

	using net.sf.mpxj;
	using java.lang;

	internal class Baseline3DurationReader : TaskPropertyReader {
		/// <summary>
		/// Created once in the constructor and reused by every Read call on this reader instance.
		/// </summary>
		private TimeValueFactory _Factory;

		public	Baseline3DurationReader() {
			_Factory = new TimeValueFactory();
		}

		public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag) {
			TaskBaseline3Duration baseline3Duration = null;
			Duration MPXJBaseline3Duration = aMPXJTask.getBaselineDuration(3);
			if (MPXJBaseline3Duration != null) {
				TimeUnit MPXJUnit = MPXJBaseline3Duration.getUnits();
				double MPXJDuration = MPXJBaseline3Duration.getDuration();
				// Only the amount is checked, so a zero duration in any unit, such as 0 days,
				// leaves the property null.
				if (MPXJDuration != 0.0) {
					baseline3Duration = new TaskBaseline3Duration(_Factory.Make(MPXJDuration, MPXJUnit));
				}
			}

			aTask.Baseline3Duration = baseline3Duration;
		}
	}
}
