namespace mpxj
{
	/// <summary>
	/// Summary description for OutlineCode4Reader.
	/// </summary>
	class OutlineCode4Reader : TaskPropertyReader
	{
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
			sal.TaskOutlineCode4 _OutlineCode = null;

			// Task outline code 4, read through the indexed accessor.
			string _Value = aMPXJTask.getOutlineCode(4);

			// A null or an empty code leaves the property unset.
			if (_Value != null && _Value != string.Empty)
			{
				_OutlineCode = new sal.TaskOutlineCode4(_Value);
			}

			// Assigned on every call, so a missing code clears an earlier value.
			aTask.OutlineCode4 = _OutlineCode;
		}
	}
}
