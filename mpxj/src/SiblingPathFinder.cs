/*
 * Looks for a subproject file in a folder beside the parent project's, built from PathModel's
 * ParentPath of the parent, the subproject's LastFolder, and the subproject's file name.
 */
using mpxj;

namespace mpxj {
	using System;
	using sal;
	using System.IO;

	internal class SiblingPathFinder : PathFinder {
		public override bool Find(string aParentPath, string aSubProjectPath) {
			bool found = false;

			PathModel PM1 = new PathModel(aParentPath);
			PathModel PM2 = new PathModel(aSubProjectPath);

			string parentOfParent = PM1.ParentPath;
			string lastFolderOfSub = PM2.LastFolder;
			// If either part is empty, no file check runs and Find returns false with Path
			// unchanged.
			if ((parentOfParent != String.Empty) && (lastFolderOfSub != String.Empty)) {
				string siblingPath = System.IO.Path.Combine(parentOfParent, lastFolderOfSub);
				string subFileName = System.IO.Path.GetFileName(aSubProjectPath);
				siblingPath = System.IO.Path.Combine(siblingPath, subFileName);

				// Path is updated only when the combined file exists on disk.
				found = System.IO.File.Exists(siblingPath);
				if (found) {
					SetPath(siblingPath);
				}
			}

			return (found);
		}
	}
}
