/*
 * Copies a resource's text field 23 from MPXJ to the sal resource, storing it only when the string
 * is neither null nor empty.
 */
using mpxj;

namespace mpxj {
	using sal;
	using System;
	using net.sf.mpxj;
	using java.lang;

	internal class Text23ResourcePropertyReader : ResourcePropertyReader {
		public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag) {
			ResourceText23 text23 = null;

			string MPXJText23 = aMPXJResource.getText(23);
			// Only null and empty are filtered; a string of spaces is kept as is.
			if ((MPXJText23 != null) && (MPXJText23 != String.Empty)) {
				text23 = new ResourceText23(MPXJText23);
			}

			aResource.Text23 = text23;
		}
	}
}
