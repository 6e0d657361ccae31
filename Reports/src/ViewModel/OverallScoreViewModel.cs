/*
 * Runs a three-page wizard that builds an overall score setup. The page list is built lazily on
 * the first read of Pages, which the constructor triggers, and every page is handed the same
 * OverallScoreSetup object. Previous and Next move CurrentPage by its position in Pages. Next is
 * enabled only while the current page reports IsValid, and on the last page it raises RequestClose
 * instead of advancing. Cancel clears the setup held by the first page and then raises
 * RequestClose, so the owner reads OverallScoreSetup after closing and treats null as cancel.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using System.Windows;

using SPAInternal.UI;
using SPAInternal.Objects;

namespace Reports.ViewModel
{
    /// <summary>
    /// ViewModel klasa za prikaz overall scorea analize
    /// </summary>
    public class OverallScoreViewModel
        : INotifyPropertyChanged
    {
        #region Data
        /// <summary>
        /// Each command is created on its first get and cached, so every binding receives the same
        /// instance.
        /// </summary>
        RelayCommand cancelCommand;
        RelayCommand moveNextCommand;
        RelayCommand movePreviousCommand;

        /// <summary>
        /// Backing field for CurrentPage; the setter keeps IsCurrentPage true on this page alone.
        /// </summary>
        OverallScoreViewModelBase currentPage;
        ReadOnlyCollection<OverallScoreViewModelBase> _pages;
        #endregion // Data

        #region Public Interface

        #region Constructor

        public OverallScoreViewModel()
        {
            // Reading Pages runs CreatePages, so the wizard starts on the compute page, which is
            // first in the list.
            CurrentPage = Pages[0];
        }

        #endregion // Constructor

        #region Commands

        /// <summary>
        /// Cancel overall score setup.
        /// </summary>
        public ICommand CancelCommand
        {
            get
            {
                if (cancelCommand == null)
                {
                    cancelCommand = new RelayCommand(() => this.CancelSetup());
                }
                return cancelCommand;
            }
        }

        #region CancelSetup

        void CancelSetup()
        {
            // Just close the window and send back to the user a null setup to indicate cancel.
            _pages[0].OverallScoreSetup = null;
            // The event is raised after the setup is nulled, so a handler reading
            // OverallScoreSetup already sees null.
            this.OnRequestClose();
        }

        #endregion // CancelSetup

        #endregion // Commands

        #region Command - Move to previous page

        /// <summary>
        /// Returns a command that moves to the previous page, if possible.
        /// </summary>
        public ICommand MovePreviousCommand
        {
            get
            {
                if (movePreviousCommand == null)
                {
                    movePreviousCommand = new RelayCommand(
                        () => this.MoveToPreviousPage(),
                        () => this.CanMoveToPreviousPage
                        );
                }
                return movePreviousCommand;
            }
        }

        bool CanMoveToPreviousPage
        {
            // CurrentPageIndex is -1 when there is no page, so this is false both then and on the
            // first page.
            get { return 0 < this.CurrentPageIndex; }
        }

        void MoveToPreviousPage()
        {
            if (this.CanMoveToPreviousPage)
                this.CurrentPage = this.Pages[this.CurrentPageIndex - 1];
        }

        #endregion // Command - Move to previous page

        #region Command - Move to next page

        /// <summary>
        /// Returns a command that moves to the next page, or closes the window if there are no more pages.
        /// </summary>
        public ICommand MoveNextCommand
        {
            get
            {
                if (moveNextCommand == null)
                {
                    moveNextCommand = new RelayCommand(
                        () => this.MoveToNextPage(),
                        () => this.CanMoveToNextPage
                        );
                }
                return moveNextCommand;
            }
        }

        bool CanMoveToNextPage
        {
            // The null check keeps IsValid from being called on a missing page; the command's
            // can-execute delegate reads this property.
            get { return null != this.CurrentPage && this.CurrentPage.IsValid(); }
        }

        void MoveToNextPage()
        {
            // Checked again so that executing the command does nothing while the page is invalid.
            if (this.CanMoveToNextPage)
            {
                // With three pages, indices 0 and 1 advance to the next page, while index 2 closes
                // the wizard instead.
                if (this.CurrentPageIndex < (this.Pages.Count - 1))
                    this.CurrentPage = this.Pages[this.CurrentPageIndex + 1];
                else
                    this.OnRequestClose();
            }
        }

        #endregion // Command - Move to next page

        #region OverallScoreSetup

        public OverallScoreSetup OverallScoreSetup
        {
            get
            {
                // After CreatePages, every page holds the same object, so the first page stands
                // for all of them; it is null after cancel.
                return this._pages[0].OverallScoreSetup;
            }
        }

        #endregion OverallScoreSetup

        #region Public Properties

        #region CurrentPage

        /// <summary>
        /// Returns the current page for wizard content
        /// </summary>
        public OverallScoreViewModelBase CurrentPage
        {
            get
            {
                return this.currentPage;
            }
            private set
            {
                // Assigning the same reference returns early, so no change events fire for a
                // no-op.
                if (value == this.currentPage)
                    return;

                // Turn off IsCurrentPage for the current page, if there is one.
                if (this.currentPage != null)
                    this.currentPage.IsCurrentPage = false;

                // Change the current page.
                this.currentPage = value;

                // Turn On IsCurrentPage for the current page, if there is one.
                if (this.currentPage != null)
                    this.currentPage.IsCurrentPage = true;

                this.OnPropertyChanged("CurrentPage");
                // IsOnLastPage has no setter and is derived from the current page, so its change
                // is announced here.
                this.OnPropertyChanged("IsOnLastPage");
            }
        }
        #endregion // CurrentPage

        #region IsOnLastPage

        /// <summary>
        /// Returns true if the current page is the last page
        /// </summary>
        public bool IsOnLastPage
        {
            // With three pages, this is true only at index 2; a null CurrentPage gives -1, which
            // is not 2, so it is false.
            get { return CurrentPageIndex == (Pages.Count - 1); }
        }

        #endregion // IsOnLastPage

        #region Pages

        /// <summary>
        /// Gets the list of pages currently in the wizard
        /// </summary>
        public ReadOnlyCollection<OverallScoreViewModelBase> Pages
        {
            get
            {
                // Built once; later reads return the same read-only list.
                if (_pages == null)
                    CreatePages();

                return _pages;
            }
        }

        #endregion // Pages

        #endregion // Public Properties

        #region Events

        /// <summary>
        /// Raised when the current step needs closing.
        /// </summary>
        public event EventHandler RequestClose;

        #endregion // Events

        #endregion // Public Interface

        #region Helper methods

        #region SetSettings

        public void SetSettings(OverallScoreSetup setup)
        {
            // Uses the field rather than Pages, so before the pages exist nothing is stored and no
            // pages are created.
            if (_pages != null && _pages.Count > 0)
            {
                foreach (OverallScoreViewModelBase overallScoreViewModelBase in _pages)
                {
                    overallScoreViewModelBase.OverallScoreSetup = setup;
                }
            }
        }

        #endregion SetSettings

        #region CreatePages

        void CreatePages()
        {
            AssignWeightsViewModel lotWeightsPage = new AssignWeightsViewModel();
            ComputePageViewModel computePage = new ComputePageViewModel();
            DisplayPageViewModel displayPage = new DisplayPageViewModel();

            List<OverallScoreViewModelBase> pages = new List<OverallScoreViewModelBase>();
            // List order is navigation order (compute, display, then weights), because Previous
            // and Next use IndexOf on this list.
            pages.Add(computePage);
            pages.Add(displayPage);
            pages.Add(lotWeightsPage);
            
            _pages = new ReadOnlyCollection<OverallScoreViewModelBase>(pages);

            // One fresh setup object is shared by all three pages.
            this.SetSettings(new OverallScoreSetup());
        }

        #endregion // CreatePages

        #region CurrentPageIndex

        int CurrentPageIndex
        {
            get
            {
                if (CurrentPage == null)
                    return -1;

                // Gives -1 if the current page is not in the list.
                return this.Pages.IndexOf(this.CurrentPage);
            }
        }

        #endregion // CurrentPageIndex

        #region OnRequestClose

        void OnRequestClose()
        {
            // The handler is copied to a local first, so a subscriber leaving between the check
            // and the call cannot leave a null delegate to invoke.
            EventHandler handler = this.RequestClose;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        #endregion // OnRequestClose

        #endregion // Helper methods

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        void OnPropertyChanged(string propertyName)
        {
            // Does nothing when no listener is subscribed.
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
