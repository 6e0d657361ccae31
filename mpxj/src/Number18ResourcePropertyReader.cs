namespace mpxj
{
	/// <summary>
	/// Summary description for Number18ResourcePropertyReader.
	/// </summary>
	class Number18ResourcePropertyReader : ResourcePropertyReader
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
			sal.ResourceNumber18 _Number18 = null;

			// Custom number 18 arrives as a boxed Java Number and may be null.
			java.lang.Number _Value = aMPXJResource.getNumber(18);

			if (_Value != null)
			{
				// Converted to double before the test, so an integer 0 and a decimal 0.0 are both
				// treated as empty.
				double _Double = _Value.doubleValue();
				// Zero is indistinguishable from unset here. A real value of 0 is not kept.
				if (_Double != 0)
				{
					_Number18 = new sal.ResourceNumber18(_Double);
				}
			}

			// Assigned even when null, so an earlier number is cleared.
			aResource.Number18 = _Number18;
		}
	}
}
