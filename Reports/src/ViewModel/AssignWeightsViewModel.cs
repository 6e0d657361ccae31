/*
 * View model that gives its screen the title "Assign Weights", reports its settings as always
 * valid, and exposes a command that calls ShowManageCriteriaScreen.
 */
using System;
using System.Windows.Input;
using System.ComponentModel;
using System.Windows;
using System.Windows.Threading;

using SPAInternal;
using SPAInternal.UI;
using SPACommon;

namespace Reports.ViewModel
{
    public class AssignWeightsViewModel : OverallScoreViewModelBase
    {
        #region Commands

		RelayCommand manageCriteriaCommand;
		public ICommand ManageCriteriaCommand
		{
			get
			{
				// Created on first read and cached, so every binding gets the same command
				// instance.
				if (manageCriteriaCommand == null)
					manageCriteriaCommand = new RelayCommand(() => ShowManageCriteriaScreen());

				return manageCriteriaCommand;
			}
		}

        #endregion

        #region Overrides
        //Returns true if the settings are valid and the user is able to run a report
        internal override Boolean IsValid()
        {
            Boolean ret = true;    

            return ret;
        }

        #endregion
        public override string DisplayName
        {
            get { return "Assign Weights"; }
        }

        private void ShowManageCriteriaScreen()
        {            
        }        
    }
}
