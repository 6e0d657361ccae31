/*
 * Scans the tasks of a project for the one whose ID equals a given value and returns it, or null
 * when none matches.
 */
namespace mpxj
{
	/// <summary>
	/// Summary description for SubProjectTaskIDFinder.
	/// </summary>
	public class SubProjectTaskIDFinder
	{
		public sal.Task Find(sal.Project aProject, int aIDValue)
		{
			sal.Task _MatchingTask = null;
			sal.TaskIterator _SubProjectTaskIterator = new sal.TaskIterator(aProject);
			while (_SubProjectTaskIterator.HasNext)
			{
				sal.Task _CandidateTask = _SubProjectTaskIterator.Next();
				// The project is compared by reference, not by value. The loop does not stop at a
				// match, so with duplicate IDs the last match is returned.
				if ((object)_CandidateTask.Project.Value == (object)aProject && _CandidateTask.ID.Value == aIDValue)
				{
					_MatchingTask = _CandidateTask;
				}
			}
			return _MatchingTask;
		}
	}
}
