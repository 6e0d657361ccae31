using java.util;
using sal;

namespace mpxj
{
	/// <summary>
	/// Read a MPXJ resource FinishDate2 property and convert it to a SAL FinishDate2.
	/// </summary>
	/// <since>2007-Apr-08</since>
	class FinishDate2ResourcePropertyReader : ResourcePropertyReader { 

		/// <summary>
		/// Reads a MPXJ resource Finish2 property and converts it to a SAL FinishDate2.
		/// </summary>
		override public void Read(
			net.sf.mpxj.Resource aMPXJResource, Resource aResource,
			net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject,
			FinderBag aFinderBag) {

			// A missing Finish2 date leaves FinishDate2 null; a present date is converted through
			// JavaDate before it is stored.
			ResourceFinishDate2 _ResourceFinishDate2 = null;
			Date _Date = aMPXJResource.getFinish(2);
			if (_Date != null) {
				JavaDate _JavaDate = new JavaDate(_Date);
				_ResourceFinishDate2 = new ResourceFinishDate2(_JavaDate.Value);
			}
			aResource.FinishDate2 = _ResourceFinishDate2;
		}
	}
}
