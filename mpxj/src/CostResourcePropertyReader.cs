namespace mpxj
{
	/// <summary>
	/// Summary description for CostResourcePropertyReader.
	/// </summary>
	class CostResourcePropertyReader : ResourcePropertyReader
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
			sal.ResourceCost _Cost = null;

			// The main cost, with no slot number, arrives as a nullable Java Number.
			java.lang.Number _Value = aMPXJResource.getCost();

			if (_Value != null)
			{
				// Converted to double so that every numeric zero is caught by the next test.
				double _Double = _Value.doubleValue();
				// Exactly zero leaves the property unset, so a real zero cost is not kept.
				if (_Double != 0)
				{
					_Cost = new sal.ResourceCost(_Double);
				}
			}

			// Assigned even when null, clearing any earlier cost.
			aResource.Cost = _Cost;
		}
	}
}
