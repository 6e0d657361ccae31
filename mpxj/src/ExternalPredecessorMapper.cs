using sal;
using java.lang;

namespace mpxj
{
	/// <summary>
	/// This class represents a mapper from MPXJ to SAL for external predecessor
	/// relations.
	/// </summary>
	/// <remarks>
	/// Don't get confused by the names. A Relation in MPXJ is a Predecessor in SAL.
	/// Relations in common SAL are successors as well. When an external predecessor
	/// relation references a task that is found in the project, a SAL relation is
	/// created with isExternal set and added as a predecessor to the task, and a
	/// symmetric SAL relation is added as a successor to the predecessor task.
	/// If the predecessor task is not found, no relation is added.
	/// </remarks>
	/// <since>2007-Dec-14</since>
	class ExternalPredecessorMapper
	{
		/// <summary>
		/// Maps external predecessors in the external predecessor list.
		/// </summary>
		/// <remarks>
		/// As a side effect, symmetric successors are added.
		/// </remarks>
		/// <param name="aMasterProject">master SAL project</param>
		/// <param name="aExternalPredecessorList">external predecessors to map</param>
		/// <param name="aAllTaskDictionary">all SAL tasks by unique id</param>
		/// <since>2007-Dec-14</since>
		public void Map(
			Project aMasterProject, 
			ExternalPredecessorList aExternalPredecessorList,
			AllTaskDictionary aAllTaskDictionary)
		{
			// One factory serves every relation in the list, and both directions of a link get
			// their type from the same MPXJ relation type.
			RelationTypeFactory _RelationFactory = new RelationTypeFactory();
			foreach (ExternalPredecessor _ExternalPredecessor 
				in aExternalPredecessorList)
			{
				//SAL Successor task.
				Task _Task = _ExternalPredecessor.Task;
				//MPXJ relation object
				net.sf.mpxj.Relation _MPXJRelation 
					= _ExternalPredecessor.MPXJRelation;
				//MPXJ external predecessor task (in the parent project)
				net.sf.mpxj.Task _ExternalTask = _MPXJRelation.getTargetTask();
				
				//find the sub project path, if any
				string _SubProjectPath = string.Empty;
				// An empty sub project path is passed on to the sub project task finder when the
				// external project name is missing or cannot be resolved.
				PathFinderModel _PathFinderModel = new PathFinderModel();
				string _DefaultExternalTaskProject = aMasterProject.Header.FileName.FullFileName;
				// The external project name is resolved against the master project's own file, so
				// a relative name works from the master's folder.
				string _MasterExternalTaskProject = _ExternalTask.getExternalTaskProject();
				PathFinder _PathFinder = null;
				if (!string.IsNullOrEmpty(_MasterExternalTaskProject)) 
				{
					_PathFinder = 
						_PathFinderModel.Find(_DefaultExternalTaskProject, _MasterExternalTaskProject);
				}
				if (_PathFinder != null) {
					_SubProjectPath = _PathFinder.Path;
				}
				
				//find the predecessor SAL project
				SubProjectTaskFinder _SALSubProjectTaskFinder
					= new SubProjectTaskFinder();
				// A null result means the predecessor lives in the master project, not in a loaded
				// subproject.
				Task _SubProjectTask 
					= _SALSubProjectTaskFinder.Find(aMasterProject, _SubProjectPath);
				
				//SAL predecessor task
				Task _PredecessorTask = null;
				//find the predecessor SAL task
				if (_SubProjectTask == null) 
				{
					//predecessor project the master project
					//Extract and convert the unique id.
					java.lang.Integer _UniqueIDInteger 
						= _ExternalTask.getUniqueID();
					// In the master project the MPXJ unique id is looked up as is, with no
					// subproject offset applied.
					sal.TaskUniqueID _TaskUniqueID 
						= new sal.TaskUniqueID(_UniqueIDInteger.intValue());
					//Find the predecessor task in the AllTaskDictionary.
					_PredecessorTask = aAllTaskDictionary.Find(_TaskUniqueID);
				}
				else 
				{
					//predecessor is subproject
					int _SubProjectTaskID = ((java.lang.Number) _ExternalTask.getSubprojectTaskID()).intValue();
					// In a subproject the task is found by its subproject task id within the
					// nested SAL project, not by its unique id.
					SubProjectTaskIDFinder _SubProjectTaskIDFinder = new SubProjectTaskIDFinder();
					_PredecessorTask 
						= _SubProjectTaskIDFinder.Find(
						_SubProjectTask.SubProject.Value, 
						_SubProjectTaskID);		
				}
				// An unresolved predecessor is skipped silently, so neither direction of the link
				// is created.
				if (_PredecessorTask != null) 
				{
					//create the predecessor entry in the SAL successor task
					Relation _PredecessorRelation = new Relation();
					_PredecessorRelation.Task 
						= new RelationTask(_PredecessorTask);
					_PredecessorRelation.Type 
						= new RelationType(_RelationFactory.Make(_MPXJRelation.getType()));
					_PredecessorRelation.IsExternal 
						= new RelationIsExternal(true);
					// Predecessors stay null until the first relation arrives, so the set is
					// created lazily here.
					if (_Task.Predecessors == null) 
					{
						_Task.Predecessors
							= new TaskPredecessors(new Set<Relation>());
					}
					_Task.Predecessors.Value.Add(_PredecessorRelation);

					//create the successor entry in the SAL predecessor task
					Relation _SuccessorRelation = new Relation();
					// The successor entry mirrors the predecessor entry, so each side can navigate
					// the external link.
					_SuccessorRelation.Task 
						= new RelationTask(_Task);
					_SuccessorRelation.Type 
						= new RelationType(_RelationFactory.Make(_MPXJRelation.getType()));
					_SuccessorRelation.IsExternal 
						= new RelationIsExternal(true);
					// Successors are created lazily in the same way as predecessors.
					if (_PredecessorTask.Successors == null) 
					{
						_PredecessorTask.Successors
							= new TaskSuccessors(new Set<Relation>());
					}
					_PredecessorTask.Successors.Value.Add(_SuccessorRelation);
				}
			}
		}
	}
}
