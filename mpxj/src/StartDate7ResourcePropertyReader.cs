using java.util;
using sal;

namespace mpxj
{
	/// <summary>
	/// Read a MPXJ resource StartDate7 property and convert it to a SAL StartDate7.
	/// </summary>
	/// <since>2007-Apr-08</since>
	class StartDate7ResourcePropertyReader : ResourcePropertyReader { 

		/// <summary>
		/// Reads a MPXJ resource Start7 property and converts it to a SAL StartDate7.
		/// </summary>
		override public void Read(
			net.sf.mpxj.Resource aMPXJResource, Resource aResource,
			net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject,
			FinderBag aFinderBag) {

			// A missing Start7 date leaves StartDate7 null; a present date is converted through
			// JavaDate before it is stored.
			ResourceStartDate7 _ResourceStartDate7 = null;
			Date _Date = aMPXJResource.getStart(7);
			if (_Date != null) {
				JavaDate _JavaDate = new JavaDate(_Date);
				_ResourceStartDate7 = new ResourceStartDate7(_JavaDate.Value);
			}
			aResource.StartDate7 = _ResourceStartDate7;
		}
	}
}
