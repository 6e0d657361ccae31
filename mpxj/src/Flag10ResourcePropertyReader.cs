namespace mpxj
{
	/// <summary>
	/// Summary description for Flag10ResourcePropertyReader.
	/// </summary>
	class Flag10ResourcePropertyReader : ResourcePropertyReader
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
			sal.ResourceFlag10 _Flag10 = null;

			// Flag 10 of the resource, read as a plain boolean, so it has no null state.
			bool _Value = aMPXJResource.getFlag(10);

			// Only true is stored. False becomes null rather than a stored false.
			if (_Value)
			{
				_Flag10 = new sal.ResourceFlag10(_Value);
			}

			// Assigned on every call, so false clears an earlier true.
			aResource.Flag10 = _Flag10;
		}
	}
}
