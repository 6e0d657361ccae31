/*
 * Converts an assignment's MPXJ work contour into a sal value with a WorkContourFactory and stores
 * it on the sal assignment, or stores null when MPXJ has no contour.
 */
using mpxj;

namespace mpxj {
	using sal;
	using net.sf.mpxj;

	internal class WorkContourPropertyReader : AssignmentPropertyReader {
		/// <summary>
		/// Built once in the constructor and shared by every Read call on this reader instance.
		/// </summary>
		private WorkContourFactory _Factory;

		public	WorkContourPropertyReader() {
			_Factory = new WorkContourFactory();
		}

		public override void Read(ResourceAssignment aMPXJAssignment, Assignment aAssignment, Project aProject, FinderBag aFinderBag, UniqueIDOffset aUniqueIDOffset) {
			AssignmentWorkContour workContour = null;

			net.sf.mpxj.WorkContour MPXJWorkContour = aMPXJAssignment.getWorkContour();
			if (MPXJWorkContour != null) {
				workContour = new AssignmentWorkContour(_Factory.Make(MPXJWorkContour));
			}

			aAssignment.WorkContour = workContour;
		}
	}
}
