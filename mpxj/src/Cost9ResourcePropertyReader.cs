namespace mpxj
{
	/// <summary>
	/// Summary description for Cost9ResourcePropertyReader.
	/// </summary>
	class Cost9ResourcePropertyReader : ResourcePropertyReader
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
			sal.ResourceCost9 _Cost9 = null;

			// Resource cost slot 9, as a nullable Java Number.
			java.lang.Number _Value = aMPXJResource.getCost(9);

			if (_Value != null)
			{
				// Converted to double so every numeric zero is caught by the next test.
				double _Double = _Value.doubleValue();
				// Exactly zero leaves the property unset, so a real zero cost is not kept.
				if (_Double != 0)
				{
					_Cost9 = new sal.ResourceCost9(_Double);
				}
			}

			// Assigned on every call, clearing any earlier cost.
			aResource.Cost9 = _Cost9;
		}
	}
}
