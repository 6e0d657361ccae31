using java.util;
using sal;

namespace mpxj
{
	/// <summary>
	/// Read a MPXJ resource AvailableTo property and convert it to a SAL AvailableToDate.
	/// </summary>
	/// <since>2007-Apr-08</since>
	class AvailableToDateResourcePropertyReader : ResourcePropertyReader { 

		/// <summary>
		/// Reads a MPXJ resource AvailableTo property and converts it to a SAL AvailableToDate.
		/// </summary>
		override public void Read(
			net.sf.mpxj.Resource aMPXJResource, Resource aResource,
			net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject,
			FinderBag aFinderBag) {

			// A missing AvailableTo date leaves AvailableToDate null; a present date is converted
			// through JavaDate, which reads as no end to availability.
			ResourceAvailableToDate _ResourceAvailableToDate = null;
			Date _Date = aMPXJResource.getAvailableTo();
			if (_Date != null) {
				JavaDate _JavaDate = new JavaDate(_Date);
				_ResourceAvailableToDate = new ResourceAvailableToDate(_JavaDate.Value);
			}
			aResource.AvailableToDate = _ResourceAvailableToDate;
		}
	}
}
