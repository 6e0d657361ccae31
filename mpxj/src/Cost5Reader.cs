namespace mpxj
{
	/// <summary>
	/// Summary description for Cost5.
	/// </summary>
	class Cost5Reader : TaskPropertyReader
	{
		// --------------------------------------------------------
		/// <summary>
		/// Read
		/// </summary>
		/// <param name="aMPXJTask">Source task.</param>
		/// <param name="aTask">Target task.</param>
		/// <param name="aMPXJProjectFile">MPXJ project holding the task.</param>
		/// <param name="aProject">MPXJ project holding the task.</param>
		/// <param name="aFinderBag">FinderBag.</param>
		public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
		{
			sal.TaskCost5 _Cost5 = null;

			// Task cost slot 5, as a nullable Java Number.
			java.lang.Number _Value = aMPXJTask.getCost(5);

			if (_Value != null)
			{
				// Converted to double so integer and decimal zeros are handled alike.
				double _Double = _Value.doubleValue();
				// A cost of exactly 0 is dropped, so zero and unset end up the same.
				if (_Double != 0)
				{
					_Cost5 = new sal.TaskCost5(_Double);
				}
			}

			// Assigned on every call, clearing any earlier value.
			aTask.Cost5 = _Cost5;
		}
	}
}
