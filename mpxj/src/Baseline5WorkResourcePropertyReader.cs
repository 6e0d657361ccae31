/*
 * Reads baseline work 5 of an MPXJ resource and stores it on the sal resource. The amount and time
 * unit are converted by this reader's TimeValueFactory into a sal time value.
 */
using mpxj;

namespace mpxj {
	using sal;

	using net.sf.mpxj;
	using java.lang;

	internal class Baseline5WorkResourcePropertyReader : ResourcePropertyReader {
		/// <summary>
		/// Created once in the constructor and shared by all Read calls on this reader instance.
		/// </summary>
		private TimeValueFactory _Factory;

		public	Baseline5WorkResourcePropertyReader() {
			_Factory = new TimeValueFactory();
		}

		public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag) {
			ResourceBaseline5Work baseline5Work = null;
			Duration MPXJBaseline5Work = aMPXJResource.getBaselineWork(5);
			if (MPXJBaseline5Work != null) {
				TimeUnit MPXJUnit = MPXJBaseline5Work.getUnits();
				double MPXJWork = MPXJBaseline5Work.getDuration();
				// A zero amount in any unit, for example 0 hours, is stored as null rather than as
				// a zero time value.
				if (MPXJWork != 0.0) {
					baseline5Work = new ResourceBaseline5Work(_Factory.Make(MPXJWork, MPXJUnit));
				}
			}

			aResource.Baseline5Work = baseline5Work;
		}
	}
}
