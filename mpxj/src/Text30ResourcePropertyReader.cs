using java.lang;
using sal;

namespace mpxj
{
	/// <summary>
	/// Read a MPXJ resource Text30 property and convert it to a SAL Text30.
	/// </summary>
	/// <since>2007-Apr-08</since>
	class Text30ResourcePropertyReader : ResourcePropertyReader { 

		/// <summary>
		/// Reads a MPXJ resource Text30 property and converts it to a SAL Text30.
		/// </summary>
		override public void Read(
			net.sf.mpxj.Resource aMPXJResource, Resource aResource,
			net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject,
			FinderBag aFinderBag) {

			// A null string and an empty string both leave the resource Text30 unset, and any
			// earlier value is overwritten with null.
			ResourceText30 _ResourceText30 = null;
			string _Text = aMPXJResource.getText(30);
			if (null != _Text && string.Empty != _Text) {
				_ResourceText30 = new ResourceText30(_Text);
			}
			aResource.Text30 = _ResourceText30;
		}
	}
}
