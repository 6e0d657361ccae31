using java.lang;
using java.util;
using sal;

namespace mpxj
{
	/// <summary>
	/// Read a MPXJ subproject and convert it to a SAL subproject.
	/// </summary>
	/// <since>2007-Apr-10</since>
	class SubProjectReader { 
		
		/// <summary>
		/// Reads a MPXJ subproject and converts it to a SAL subproject.
		/// </summary>
		/// <remarks>
		/// In MPXJ, tasks defining subprojects contain a path attribute which
		/// can be an absolute path or a relative path.  In addition, 
		/// the path might not be correct in an enterprise environment where
		/// directory paths to subprojects are placed on a shared drive.
		/// </remarks>
		public TaskSubProject Read(
			UniqueIDOffsetModel aUniqueIDOffsetModel,
			TaskOutlineLevel aOutlineLevel,
			Task aTask,
	        Project aParentProject,
			net.sf.mpxj.SubProject aMPXJSubProject,
			AllTaskDictionary aAllTaskDictionary,
			ExternalPredecessorList aExternalPredecessorList,
			LocationResourcePoolDictionary aResourcePoolDictionary,
			Project aMasterProject) 
		{
			TaskSubProject _TaskSubProject = null;

			PathFinderModel _PathFinderModel = new PathFinderModel();
			// The path stored in the file may be absolute or relative, so it is resolved against
			// the parent project's file name.
			string _Path = aMPXJSubProject.getFullPath();
			PathFinder _PathFinder
				= _PathFinderModel.Find(
					aParentProject.Header.FileName.FullFileName, _Path);
			if (_PathFinder != null)
			{
				_Path = _PathFinder.Path;
	            int _UniqueIDOffset = ((java.lang.Number) aMPXJSubProject.getUniqueIDOffset()).intValue();
				// The offset is pushed before the nested read so that nested unique ids do not
				// collide with ids in the parent.
				aUniqueIDOffsetModel.Next(_UniqueIDOffset);
				
				Reader _Reader = new Reader();
				try{
					Project _NestedProject
						= _Reader.Read(
							_Path, aUniqueIDOffsetModel, aOutlineLevel, aAllTaskDictionary,
							aExternalPredecessorList, aResourcePoolDictionary);
					// Subproject tasks, external predecessors and resource pools go into the
					// shared dictionaries given to the nested reader.
					_TaskSubProject = new TaskSubProject(_NestedProject);
					
					//Make the subproject tasks child tasks of this task.
					aTask.ChildTasks = _NestedProject.Tasks;
					//Set the parent attribute for each subtask.
					foreach (Task _NestedTask in aTask.ChildTasks) 
					{
						// Each top-level nested task is reparented so the subproject becomes a
						// branch under this task.
						_NestedTask.Parent = new TaskParent(aTask);
					}
					
					//Save the project because it is used to create the SAL project extension.
					aMasterProject.SubProjectManifest.Entries.Add(
						new SubProjectManifestEntry(_Path, aUniqueIDOffsetModel.UniqueIDOffset.Value));
				}catch (System.Exception aException) {
					// The error is kept on the task before the exception is rethrown, so the
					// failure stays visible on the model.
					aTask.SubProjectReadError = new TaskSubProjectReadError(aException.Message);
					throw aException;
				}
				// The offset is popped only after a successful read, because an exception skips
				// this line.
				aUniqueIDOffsetModel.Previous();
			}
			else
			{
				// When the path cannot be resolved, the unresolved path is recorded as the error
				// and no nested project is read.
				aTask.SubProjectReadError = new TaskSubProjectReadError(_Path);
			}
			// The task is marked as a summary and as a subproject even if reading the nested
			// project failed.
			aTask.IsSummary = new TaskIsSummary(true);

			aTask.IsSubProject = new TaskIsSubProject(true);
			aTask.SubProjectPath = new TaskSubProjectPath(_Path);
			
			return _TaskSubProject;
		}
	}
}
