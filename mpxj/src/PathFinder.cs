/*
 * Base for finders that look for a subproject file given a parent path; Path stays an empty string
 * until a subclass's Find calls SetPath.
 */
using mpxj;

namespace mpxj {
	using System;

	public abstract class PathFinder {
		public PathFinder() {
			_Path = String.Empty;
		}

		public abstract bool Find(string aParentPath, string aSubProjectPath);

		protected void SetPath(string aPath) {
			_Path = aPath;
			return;
		}

		public string Path {
			get {
				return (_Path);
			}
		}

		private string _Path;
	}
}
