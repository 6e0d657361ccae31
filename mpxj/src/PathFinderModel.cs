/*
 * Chooses a path finder for a parent path and subproject path by asking its four finders in turn
 * and returning the first that matches.
 */
namespace mpxj {
	public class PathFinderModel {
		private PathFinders _PathFinders;
		
		public PathFinderModel() {
			_PathFinders = CreatePathFinders();
		}
		
		private PathFinders CreatePathFinders() {
			PathFinders result = new PathFinders();
			result.Add(new GivenPathFinder());
			result.Add(new ParentPathFinder());
			result.Add(new SiblingPathFinder());
			result.Add(new ChildPathFinder());
			return result;
		}
		
		public PathFinder Find(string aParentPath, string aSubProjectPath) {
			PathFinder result = null;
			int pathFinderIndex = 0;
			// Stops at the first finder whose Find returns true; if none does, result stays null
			// and null is returned.
			while (pathFinderIndex < _PathFinders.Count && result == null) {
				PathFinder aPathFinder = _PathFinders[pathFinderIndex];
				if (aPathFinder.Find(aParentPath, aSubProjectPath)) {
					result = aPathFinder;
				} else {
				    pathFinderIndex++;
				}
			}
			return result;
		}
	}
}
