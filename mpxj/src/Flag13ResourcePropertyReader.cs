using java.lang;
using sal;

namespace mpxj
{
	/// <summary>
	/// Read a MPXJ resource Flag13 property and convert it to a SAL Flag13.
	/// </summary>
	/// <since>2007-Apr-08</since>
	class Flag13ResourcePropertyReader : ResourcePropertyReader { 

		/// <summary>
		/// Reads a MPXJ resource Flag13 property and converts it to a SAL Flag13.
		/// </summary>
		override public void Read(
			net.sf.mpxj.Resource aMPXJResource, Resource aResource,
			net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject,
			FinderBag aFinderBag) {

			// Only a true flag is stored; false leaves the resource Flag13 null, so false and
			// unset are indistinguishable.
			ResourceFlag13 _ResourceFlag13 = null;
			bool _FlagBool = aMPXJResource.getFlag(13);
			if (_FlagBool) {
				_ResourceFlag13 = new ResourceFlag13(_FlagBool);
			}
			aResource.Flag13 = _ResourceFlag13;
		}
	}
}
