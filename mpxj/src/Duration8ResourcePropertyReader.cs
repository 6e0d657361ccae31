/*
 * Reads a resource's custom duration 8 from MPXJ and stores it on the sal resource. The amount and
 * time unit are converted into a sal time value by this reader's TimeValueFactory.
 */
using mpxj;

namespace mpxj {
	using sal;

	using net.sf.mpxj;
	using java.lang;

	internal class Duration8ResourcePropertyReader : ResourcePropertyReader {
		/// <summary>
		/// Built in the constructor and shared by all Read calls on this instance.
		/// </summary>
		private TimeValueFactory _Factory;

		public	Duration8ResourcePropertyReader() {
			_Factory = new TimeValueFactory();
		}

		public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag) {
			ResourceDuration8 duration8 = null;
			Duration MPXJDuration8 = aMPXJResource.getDuration(8);
			if (MPXJDuration8 != null) {
				TimeUnit MPXJUnit = MPXJDuration8.getUnits();
				double MPXJDuration = MPXJDuration8.getDuration();
				// Only the amount is tested, so 0.0 in any unit is stored as null and 3 hours is
				// converted.
				if (MPXJDuration != 0.0) {
					duration8 = new ResourceDuration8(_Factory.Make(MPXJDuration, MPXJUnit));
				}
			}

			aResource.Duration8 = duration8;
		}
	}
}
