/*
 * Copies a resource's enterprise flag from MPXJ to the sal resource, storing a
 * ResourceIsEnterprise only when the flag is true.
 */
using mpxj;

namespace mpxj {
	using sal;
	using net.sf.mpxj;

	internal class IsEnterpriseResourcePropertyReader : ResourcePropertyReader {
		public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag) {
			ResourceIsEnterprise MPXJResource = null;
			bool MPXJIsEnterprise = aMPXJResource.getEnterprise();
			// A false flag leaves the property null, so null covers both false and absent.
			if (MPXJIsEnterprise) {
				MPXJResource = new ResourceIsEnterprise(MPXJIsEnterprise);
			}
			aResource.IsEnterprise = MPXJResource;
		}
	}
}
