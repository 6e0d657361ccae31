namespace mpxj
{
	/// <summary>
	/// Summary description for Flag19ResourcePropertyReader.
	/// </summary>
	class Flag19ResourcePropertyReader : ResourcePropertyReader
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
			sal.ResourceFlag19 _Flag19 = null;

			// A Java boolean, so there is no null case: only true or false.
			bool _Value = aMPXJResource.getFlag(19);

			// Only true is stored. False leaves the property null, so false and unset look the
			// same afterwards.
			if (_Value)
			{
				_Flag19 = new sal.ResourceFlag19(_Value);
			}

			// Assigned on every call, so a false flag clears an earlier true.
			aResource.Flag19 = _Flag19;
		}
	}
}
