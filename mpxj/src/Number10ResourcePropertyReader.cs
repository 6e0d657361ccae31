using java.lang;
using sal;

namespace mpxj
{
	/// <summary>
	/// Read a MPXJ resource Number10 property and convert it to a SAL Number10.
	/// </summary>
	/// <since>2007-Apr-08</since>
	class Number10ResourcePropertyReader : ResourcePropertyReader { 

		/// <summary>
		/// Reads a MPXJ resource Number10 property and converts it to a SAL Number10.
		/// </summary>
		override public void Read(
			net.sf.mpxj.Resource aMPXJResource, Resource aResource,
			net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject,
			FinderBag aFinderBag) {

			// A null value and a value of exactly 0 both leave the resource Number10 unset, so
			// zero and missing look the same.
			ResourceNumber10 _ResourceNumber10 = null;
			java.lang.Number _Number = aMPXJResource.getNumber(10);
			if (_Number != null) {
				double _Number10value = _Number.doubleValue();
				if(_Number10value != 0)
				{
					_ResourceNumber10 = new ResourceNumber10(_Number10value);
				}
			}
			aResource.Number10 = _ResourceNumber10;
		}
	}
}
