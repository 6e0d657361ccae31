namespace mpxj
{
	/// <summary>
	/// Summary description for Date3ResourcePropertyReader.
	/// </summary>
	class Date3ResourcePropertyReader : ResourcePropertyReader
	{
		// --------------------------------------------------------
		/// <summary>
		/// Read
		/// </summary>
		/// <param name="aMPXJResource">Source resource.</param>
		/// <param name="aResource">Target resource.</param>
		/// <param name="aMPXJProjectFile">MPXJ project holding the resource.</param>
		/// <param name="aProject">MPXJ project holding the resource.</param>
		/// <param name="aFinderBag">FinderBag.</param>
		public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, 
			net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
		{
			sal.ResourceDate3 _Date3 = null;

			// Resource custom date at index 3. A date has no zero check, so any non-null value is
			// kept.
			java.util.Date _Value = aMPXJResource.getDate(3);

			if (_Value != null)
			{
				// JavaDate converts the Java date to a .NET DateTime.
				JavaDate _NetTime = new JavaDate(_Value);
				_Date3 = new sal.ResourceDate3(_NetTime.Value);
			}

			// Assigned on every call, so a null clears an earlier date.
			aResource.Date3 = _Date3;
		}
	}
}
