namespace mpxj
{
	/// <summary>
	/// Summary description for Text27Reader.
	/// </summary>
	class Text27Reader : TaskPropertyReader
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
			sal.TaskText27 _Text27 = null;

			// Task custom text at index 27.
			string _Value = aMPXJTask.getText(27);

			// A null or an empty string leaves the property unset, so an empty text is never
			// stored.
			if (_Value != null && _Value != string.Empty)
			{
				_Text27 = new sal.TaskText27(_Value);
			}

			// Assigned on every call, clearing any earlier text.
			aTask.Text27 = _Text27;
		}
	}
}
