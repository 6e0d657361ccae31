namespace mpxj
{
	/// <summary>
	/// Summary description for Text16Reader.
	/// </summary>
	class Text16Reader : TaskPropertyReader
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
			sal.TaskText16 _Text16 = null;

			// Task custom text at index 16.
			string _Value = aMPXJTask.getText(16);

			// A null or an empty string leaves the property unset, so an empty text is never
			// stored.
			if (_Value != null && _Value != string.Empty)
			{
				_Text16 = new sal.TaskText16(_Value);
			}

			// Assigned on every call, clearing any earlier text.
			aTask.Text16 = _Text16;
		}
	}
}
