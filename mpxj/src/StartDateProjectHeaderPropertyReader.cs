namespace mpxj
{
	class StartDateProjectHeaderPropertyReader : ProjectHeaderPropertyReader
	{
		// --------------------------------------------------------------------
		/// <summary>
		/// Read the start date value.
		/// </summary>
		/// <param name="aFileName">Name of the project file.</param>
		/// <param name="aMPXJProjectFile">MPXJ project file.</param>
		/// <param name="aProject">Synchronizer.NET project instance.</param>
		/// <param name="aMPXJHeader">MPXJ project header.</param>
		/// <param name="aHeader">Synchronizer.NET project header.</param>
		/// <param name="aFinderBag">Finder bag.</param>
		// --------------------------------------------------------------------
		public override void Read(string aFileName, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, net.sf.mpxj.ProjectHeader aMPXJHeader, sal.ProjectHeader aHeader, sal.FinderBag aFinderBag)
		{
			sal.ProjectHeaderStartDate _DateTimeValue = null;
			// Reads the project start date from the MPXJ header.
			java.util.Date _StartDate = aMPXJHeader.getStartDate();
			if (_StartDate != null)
			{
				JavaDate _JavaDate = new JavaDate(_StartDate);
				_DateTimeValue = new sal.ProjectHeaderStartDate(_JavaDate.Value);
			}

			// Assigned on every call, so a missing start date clears an earlier one.
			aHeader.StartDate = _DateTimeValue;
		}
	}
}
