namespace mpxj
{
	/// <summary>
	/// Summary description for Baseline3Cost.
	/// </summary>
	class Baseline3CostReader : TaskPropertyReader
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
			sal.TaskBaseline3Cost _Baseline3Cost = null;

			// Baseline slot 3 cost of the task, as a nullable Java Number.
			java.lang.Number _Value = aMPXJTask.getBaselineCost(3);

			if (_Value != null)
			{
				// Converted to double so every numeric zero is caught by the next test.
				double _Double = _Value.doubleValue();
				// A cost of exactly 0 is treated as unset.
				if (_Double != 0)
				{
					_Baseline3Cost = new sal.TaskBaseline3Cost(_Double);
				}
			}

			// Assigned on every call, so a stale cost is cleared.
			aTask.Baseline3Cost = _Baseline3Cost;
		}
	}
}
