namespace mpxj
{
	/// <summary>
	/// Summary description for Number2ResourcePropertyReader.
	/// </summary>
	class Number2ResourcePropertyReader : ResourcePropertyReader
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
			sal.ResourceNumber2 _Number2 = null;

			// Resource custom number 2, as a nullable Java Number.
			java.lang.Number _Value = aMPXJResource.getNumber(2);

			if (_Value != null)
			{
				// Converted to double so integer and decimal zeros are handled alike.
				double _Double = _Value.doubleValue();
				// Zero is treated as unset, so a real 0 is not kept.
				if (_Double != 0)
				{
					_Number2 = new sal.ResourceNumber2(_Double);
				}
			}

			// Assigned on every call, clearing any earlier number.
			aResource.Number2 = _Number2;
		}
	}
}
