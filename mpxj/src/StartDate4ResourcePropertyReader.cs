namespace mpxj
{
	/// <summary>
	/// Summary description for StartDate4ResourcePropertyReader.
	/// </summary>
	class StartDate4ResourcePropertyReader : ResourcePropertyReader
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
			sal.ResourceStartDate4 _StartDate4 = null;

			// Reads the custom start date at index 4 of the resource. Unlike the numeric fields, a
			// date has no zero check.
			java.util.Date _Value = aMPXJResource.getStart(4);

			if (_Value != null)
			{
				// JavaDate converts the Java date to a .NET DateTime.
				JavaDate _NetTime = new JavaDate(_Value);
				_StartDate4 = new sal.ResourceStartDate4(_NetTime.Value);
			}

			// Assigned even when null, so an earlier date is cleared.
			aResource.StartDate4 = _StartDate4;
		}
	}
}
