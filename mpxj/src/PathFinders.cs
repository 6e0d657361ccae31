/*
 * A sal.Set of PathFinder objects, holding PathFinderModel's finders.
 */
namespace mpxj {
	internal class PathFinders : sal.Set<PathFinder> {
	}
}
