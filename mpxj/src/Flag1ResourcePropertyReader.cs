namespace mpxj
{
	/// <summary>
	/// Summary description for Flag1ResourcePropertyReader.
	/// </summary>
	class Flag1ResourcePropertyReader : ResourcePropertyReader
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
			sal.ResourceFlag1 _Flag1 = null;

			// A Java boolean, so there is no null case for this flag.
			bool _Value = aMPXJResource.getFlag(1);

			// Only true is stored. False leaves the property null.
			if (_Value)
			{
				_Flag1 = new sal.ResourceFlag1(_Value);
			}

			// Assigned on every call, so false clears an earlier true.
			aResource.Flag1 = _Flag1;
		}
	}
}
