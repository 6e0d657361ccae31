using sal;

namespace mpxj
{
	/// <summary>
	/// Read a MPXJ resource IsGeneric property and convert it to a SAL IsGeneric.
	/// </summary>
	/// <since>2007-Apr-08</since>
	class IsGenericResourcePropertyReader : ResourcePropertyReader { 

		/// <summary>
		/// Reads a MPXJ resource Generic property and converts it to a SAL IsGeneric.
		/// </summary>
		override public void Read(
			net.sf.mpxj.Resource aMPXJResource, Resource aResource,
			net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject,
			FinderBag aFinderBag) {

			// Only generic resources get a value; a non-generic resource leaves IsGeneric null
			// instead of false.
			ResourceIsGeneric _ResourceIsGeneric = null;
			bool _Generic = aMPXJResource.getGeneric();
			if (_Generic) {
				_ResourceIsGeneric = new ResourceIsGeneric(_Generic);
			}
			aResource.IsGeneric = _ResourceIsGeneric;
		}
	}
}
