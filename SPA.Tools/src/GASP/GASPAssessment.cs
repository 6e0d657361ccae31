/*
 * Declares an empty class whose parameterless constructor sets up no state.
 */
namespace SPA.Tools.GASP
{
	public class GASPAssessment
	{
		public GASPAssessment()
		{
			
		}
	}
}
