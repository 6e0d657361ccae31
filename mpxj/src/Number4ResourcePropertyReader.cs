using java.lang;
using sal;

namespace mpxj
{
	/// <summary>
	/// Read a MPXJ resource Number4 property and convert it to a SAL Number4.
	/// </summary>
	/// <since>2007-Apr-08</since>
	class Number4ResourcePropertyReader : ResourcePropertyReader { 

		/// <summary>
		/// Reads a MPXJ resource Number4 property and converts it to a SAL Number4.
		/// </summary>
		override public void Read(
			net.sf.mpxj.Resource aMPXJResource, Resource aResource,
			net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject,
			FinderBag aFinderBag) {

			// A null value and a value of exactly 0 both leave the resource Number4 unset, so zero
			// and missing look the same.
			ResourceNumber4 _ResourceNumber4 = null;
			java.lang.Number _Number = aMPXJResource.getNumber(4);
			if (_Number != null) {
				double _Number4value = _Number.doubleValue();
				if(_Number4value != 0)
				{
					_ResourceNumber4 = new ResourceNumber4(_Number4value);
				}
			}
			aResource.Number4 = _ResourceNumber4;
		}
	}
}
