using java.lang;
using sal;

namespace mpxj
{
	/// <summary>
	/// Read a MPXJ resource Text22 property and convert it to a SAL Text22.
	/// </summary>
	/// <since>2007-Apr-08</since>
	class Text22ResourcePropertyReader : ResourcePropertyReader { 

		/// <summary>
		/// Reads a MPXJ resource Text22 property and converts it to a SAL Text22.
		/// </summary>
		override public void Read(
			net.sf.mpxj.Resource aMPXJResource, Resource aResource,
			net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject,
			FinderBag aFinderBag) {

			// A null string and an empty string both leave the resource Text22 unset, and any
			// earlier value is overwritten with null.
			ResourceText22 _ResourceText22 = null;
			string _Text = aMPXJResource.getText(22);
			if (null != _Text && string.Empty != _Text) {
				_ResourceText22 = new ResourceText22(_Text);
			}
			aResource.Text22 = _ResourceText22;
		}
	}
}
