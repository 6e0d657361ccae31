namespace mpxj
{
	/// <summary>
	/// Summary description for Contact.
	/// </summary>
	class ContactReader : TaskPropertyReader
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
			sal.TaskContact _Contact = null;

			// The contact is plain text, taken as it stands with no trimming.
			string _Value = aMPXJTask.getContact();

			// A null or an empty contact leaves the property unset.
			if (_Value != null && _Value != string.Empty)
			{
				_Contact = new sal.TaskContact(_Value);
			}

			// Assigned on every call, so a missing contact clears an earlier one.
			aTask.Contact = _Contact;
		}
	}
}
