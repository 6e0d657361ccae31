/*
 * Copies a resource's text field 3 from MPXJ to the sal resource, storing it only when the string
 * is neither null nor empty.
 */
using mpxj;

namespace mpxj {
	using sal;
	using System;
	using net.sf.mpxj;
	using java.lang;

	internal class Text3ResourcePropertyReader : ResourcePropertyReader {
		public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag) {
			ResourceText3 text3 = null;

			string MPXJText3 = aMPXJResource.getText(3);
			// Only null and empty are filtered; a string of spaces is kept as is.
			if ((MPXJText3 != null) && (MPXJText3 != String.Empty)) {
				text3 = new ResourceText3(MPXJText3);
			}

			aResource.Text3 = text3;
		}
	}
}
