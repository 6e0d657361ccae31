/*
 * Page view model titled "Compute Score" whose IsValid override always reports valid.
 */
namespace Reports.ViewModel
{
    public class ComputePageViewModel : OverallScoreViewModelBase 
    {
        public override string DisplayName 
        {
            get { return "Compute Score"; }
        }

        internal override bool IsValid ()
        {
            return true;
        }
    }
}
