namespace mpxj
{
	/// <summary>
	/// Summary description for Number1.
	/// </summary>
	class Number1Reader : TaskPropertyReader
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
			sal.TaskNumber1 _Number1 = null;

			// Custom number 1 of the task, as a nullable Java Number.
			java.lang.Number _Value = aMPXJTask.getNumber(1);

			if (_Value != null)
			{
				// Converted to double so that integer and decimal zeros are caught alike.
				double _Double = _Value.doubleValue();
				// Zero is treated as unset, so a real 0 is not kept.
				if (_Double != 0)
				{
					_Number1 = new sal.TaskNumber1(_Double);
				}
			}

			// Assigned on every call, clearing any earlier value.
			aTask.Number1 = _Number1;
		}
	}
}
