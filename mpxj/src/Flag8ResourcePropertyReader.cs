using java.lang;
using sal;

namespace mpxj
{
	/// <summary>
	/// Read a MPXJ resource Flag8 property and convert it to a SAL Flag8.
	/// </summary>
	/// <since>2007-Apr-08</since>
	class Flag8ResourcePropertyReader : ResourcePropertyReader { 

		/// <summary>
		/// Reads a MPXJ resource Flag8 property and converts it to a SAL Flag8.
		/// </summary>
		override public void Read(
			net.sf.mpxj.Resource aMPXJResource, Resource aResource,
			net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject,
			FinderBag aFinderBag) {

			// Only a true flag is stored; false leaves the resource Flag8 null, so false and unset
			// are indistinguishable.
			ResourceFlag8 _ResourceFlag8 = null;
			bool _FlagBool = aMPXJResource.getFlag(8);
			if (_FlagBool) {
				_ResourceFlag8 = new ResourceFlag8(_FlagBool);
			}
			aResource.Flag8 = _ResourceFlag8;
		}
	}
}
