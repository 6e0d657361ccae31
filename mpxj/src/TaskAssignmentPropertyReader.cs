namespace mpxj
{
	class TaskAssignmentPropertyReader : AssignmentPropertyReader
	{
		// --------------------------------------------------------------------
		/// <summary>
		/// Read the assigned task.
		/// </summary>
		/// <param name="aMPXJAssignment">MPXJ assignment instance.</param>
		/// <param name="aAssignment">Synchronizer.NET assignment instance.</param>
		/// <param name="aProject">Parent project.</param>
		/// <param name="aFinderBag">Finder bag.</param>
		/// <param name="aUniqueIDOffset">Offset added to the task unique ID.</param>
		// --------------------------------------------------------------------
		public override void Read(net.sf.mpxj.ResourceAssignment aMPXJAssignment, sal.Assignment aAssignment, sal.Project aProject, sal.FinderBag aFinderBag, UniqueIDOffset aUniqueIDOffset)
		{
			sal.AssignmentTask _PropertyValue = null;

			// An assignment without a task gives a null property.
			net.sf.mpxj.Task _MPXJTask = aMPXJAssignment.getTask();
			if (_MPXJTask != null)
			{
				int _IntegerUniqueID = ((java.lang.Number)_MPXJTask.getUniqueID()).intValue();

				// The offset is added so the ID matches the one stored when tasks were read.
				// Example: unique ID 5 with offset 1000 is looked up as 1005.
				_IntegerUniqueID += aUniqueIDOffset.Value;

				sal.TaskUniqueID _UniqueID = new sal.TaskUniqueID(_IntegerUniqueID);

				// The task finder must already hold the offset tasks, so tasks have to be read
				// before assignments.
				sal.Task _FoundTask = aFinderBag.TaskFinder.Find(_UniqueID);

				_PropertyValue = new sal.AssignmentTask(_FoundTask);
			}

			// Assigned even when null, clearing an earlier task.
			aAssignment.Task = _PropertyValue;
		}
	}
}
