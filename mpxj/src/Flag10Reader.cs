namespace mpxj
{
	/// <summary>
	/// Summary description for Flag10.
	/// </summary>
	class Flag10Reader : TaskPropertyReader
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
			sal.TaskFlag10 _Flag10 = null;

			// A Java boolean, so there is no null case for this task flag.
			bool _Value = aMPXJTask.getFlag(10);
			// Only true is stored. False becomes null, so false and unset look the same.
			if (_Value)
			{
				_Flag10 = new sal.TaskFlag10(_Value);
			}

			// Assigned on every call, so false clears an earlier true.
			aTask.Flag10 = _Flag10;
		}
	}
}
