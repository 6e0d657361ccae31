namespace mpxj
{
	/// <summary>
	/// Summary description for Number13.
	/// </summary>
	class Number13Reader : TaskPropertyReader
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
			sal.TaskNumber13 _Number13 = null;

			// Custom number 13 of the task, as a nullable Java Number.
			java.lang.Number _Value = aMPXJTask.getNumber(13);

			if (_Value != null)
			{
				// Converted to double so every numeric zero is caught by the next test.
				double _Double = _Value.doubleValue();
				// Exactly zero leaves the property unset.
				if (_Double != 0)
				{
					_Number13 = new sal.TaskNumber13(_Double);
				}
			}

			// Assigned on every call, so a stale number is cleared.
			aTask.Number13 = _Number13;
		}
	}
}
