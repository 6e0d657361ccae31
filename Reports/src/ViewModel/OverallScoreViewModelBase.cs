using System.ComponentModel;

using SPAInternal.Objects;

namespace Reports.ViewModel
{
    /// <summary>
    /// Base of the overall score wizard pages. Every page shares the one OverallScoreSetup that
    /// the wizard hands out, and says whether it is the page shown and whether its input is
    /// complete enough to move on.
    /// </summary>
    public abstract class OverallScoreViewModelBase
        : INotifyPropertyChanged
    {
        #region Data
        bool isCurrentPage;
        OverallScoreSetup overallScoreSetup;
        #endregion // Data

        #region Properties

        /// <summary>
        /// Returns the name of the page shown in the wizard
        /// </summary>
        public abstract string DisplayName { get; }

        /// <summary>
        /// The setup the wizard edits; null after the user cancels.
        /// </summary>
        public OverallScoreSetup OverallScoreSetup
        {
            get { return overallScoreSetup; }
            set
            {
                if (value == overallScoreSetup)
                    return;

                overallScoreSetup = value;
                this.OnPropertyChanged("OverallScoreSetup");
            }
        }

        /// <summary>
        /// True while this page is the wizard's current page
        /// </summary>
        public bool IsCurrentPage
        {
            get { return isCurrentPage; }
            set
            {
                if (value == isCurrentPage)
                    return;

                isCurrentPage = value;
                this.OnPropertyChanged("IsCurrentPage");
            }
        }

        #endregion // Properties

        #region Methods

        /// <summary>
        /// Returns true if the page's settings let the wizard move on
        /// </summary>
        internal abstract bool IsValid();

        #endregion // Methods

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
