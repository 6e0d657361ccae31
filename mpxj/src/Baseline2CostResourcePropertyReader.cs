/*
 * Copies the second baseline cost of an MPXJ resource onto the target resource, wrapping it in a
 * ResourceBaseline2Cost.
 */
namespace mpxj
{
	/// <summary>
	/// Summary description for Baseline2CostResourcePropertyReader.
	/// </summary>
	class Baseline2CostResourcePropertyReader : ResourcePropertyReader
	{
		public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
		{
			sal.ResourceBaseline2Cost _Baseline2Cost = null;
	
			java.lang.Number _Value = aMPXJResource.getBaselineCost(2);
	
			if (_Value != null)
			{
				double _Double = _Value.doubleValue();
				// A zero cost counts as absent, so 0.0 leaves the property null.
				if (_Double != 0)
				{
					_Baseline2Cost = new sal.ResourceBaseline2Cost(_Double);
				}
			}
	
			// Always assigned, so an earlier value is overwritten, even with null.
			aResource.Baseline2Cost = _Baseline2Cost;
		}
	}
}
