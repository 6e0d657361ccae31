namespace mpxj
{
	/// <summary>
	/// Summary description for Cost2ResourcePropertyReader.
	/// </summary>
	class Cost2ResourcePropertyReader : ResourcePropertyReader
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
			sal.ResourceCost2 _Cost2 = null;

			// Cost slot 2 arrives as a boxed Java Number and may be null.
			java.lang.Number _Value = aMPXJResource.getCost(2);

			if (_Value != null)
			{
				// Converted to double, so integer and decimal zeros are both caught by the next
				// test.
				double _Double = _Value.doubleValue();
				// A cost of exactly 0 is dropped, so zero and unset end up the same.
				if (_Double != 0)
				{
					_Cost2 = new sal.ResourceCost2(_Double);
				}
			}

			// Assigned on every call, so a stale cost is cleared.
			aResource.Cost2 = _Cost2;
		}
	}
}
