/*
 * Holds a numeric Score together with text in ScoreInfo that describes it.
 */
namespace SPA.Tools.GASP
{
    public class GASPResult
    {
        public double Score { get; set; }
        public string ScoreInfo { get; set; }
    }
}
