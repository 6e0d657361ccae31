using java.lang;
using sal;

namespace mpxj
{
	/// <summary>
	/// Read a MPXJ resource Text2 property and convert it to a SAL Text2.
	/// </summary>
	/// <since>2007-Apr-08</since>
	class Text2ResourcePropertyReader : ResourcePropertyReader { 

		/// <summary>
		/// Reads a MPXJ resource Text2 property and converts it to a SAL Text2.
		/// </summary>
		override public void Read(
			net.sf.mpxj.Resource aMPXJResource, Resource aResource,
			net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject,
			FinderBag aFinderBag) {
			
			// A null string and an empty string both leave the resource Text2 unset, and any
			// earlier value is overwritten with null.
			ResourceText2 _ResourceText2 = null;
			string _Text = aMPXJResource.getText(2);
			if (null != _Text && string.Empty != _Text) {
				_ResourceText2 = new ResourceText2(_Text);
			}
			aResource.Text2 = _ResourceText2;
		}
	}
}
