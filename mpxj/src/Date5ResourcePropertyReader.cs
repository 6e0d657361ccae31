using java.util;
using sal;

namespace mpxj
{
	/// <summary>
	/// Read a MPXJ resource Date5 property and convert it to a SAL Date5.
	/// </summary>
	/// <since>2007-Apr-08</since>
	class Date5ResourcePropertyReader : ResourcePropertyReader { 

		/// <summary>
		/// Reads a MPXJ resource Date5 property and converts it to a SAL Date5.
		/// </summary>
		override public void Read(
			net.sf.mpxj.Resource aMPXJResource, Resource aResource,
			net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject,
			FinderBag aFinderBag) {

			// A missing Date5 leaves the resource Date5 null; a present date is converted through
			// JavaDate before it is stored.
			ResourceDate5 _ResourceDate5 = null;
			Date _Date = aMPXJResource.getDate(5);
			if (_Date != null) {
				JavaDate _JavaDate = new JavaDate(_Date);
				_ResourceDate5 = new ResourceDate5(_JavaDate.Value);
			}
			aResource.Date5 = _ResourceDate5;
		}
	}
}
