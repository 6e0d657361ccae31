/*
 * Copies the eighth baseline cost of an MPXJ resource onto the target resource, wrapping it in a
 * ResourceBaseline8Cost.
 */
namespace mpxj
{
	/// <summary>
	/// Summary description for Baseline8CostResourcePropertyReader.
	/// </summary>
	class Baseline8CostResourcePropertyReader : ResourcePropertyReader
	{
		public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
		{
			sal.ResourceBaseline8Cost _Baseline8Cost = null;
	
			java.lang.Number _Value = aMPXJResource.getBaselineCost(8);
	
			if (_Value != null)
			{
				double _Double = _Value.doubleValue();
				// A zero cost counts as absent, so 0.0 leaves the property null.
				if (_Double != 0)
				{
					_Baseline8Cost = new sal.ResourceBaseline8Cost(_Double);
				}
			}
	
			// Always assigned, so an earlier value is overwritten, even with null.
			aResource.Baseline8Cost = _Baseline8Cost;
		}
	}
}
