/*
 * Backs the Display Score page; IsValid always returns true. It exposes a single command that
 * opens the letter-grade scale dialog. The dialog edits the grade scale held in OverallScoreSetup.
 */
using Reports.View;
using SPACommon;
using SPACommon.Extensions;
using SPACommon.Interfaces;
using SPACommon.Objects;
using SPAInternal.UI;
using System.Windows;
using System.Windows.Input;

namespace Reports.ViewModel
{
    public class DisplayPageViewModel : OverallScoreViewModelBase
    {
        RelayCommand letterGradeSettingsCommand;
        public override string DisplayName => "Display Score";

        internal override bool IsValid()
        {
            return true;
        }

        public ICommand LetterGradeSettingsCommand
        {
            get 
            {
                // Created on first read and reused afterwards, so bindings always get the same
                // command object.
                if( letterGradeSettingsCommand == null )
                    letterGradeSettingsCommand = new RelayCommand( () => ShowLetterGradeScreen() );

                return letterGradeSettingsCommand;
            }
        }

        void ShowLetterGradeScreen()
        {
            // A null or empty scale is filled with default ranges first, so the dialog always
            // opens with grades to edit.
            if( OverallScoreSetup.GradeScale == null || OverallScoreSetup.GradeScale.Count == 0 )
            {
                OverallScoreSetup.GenerateDefaultGradeRanges();
            }
            ScoreGradeScaleSettings gradesWindow = new ScoreGradeScaleSettings( OverallScoreSetup.GradeScale );

            // ShowDialog returns a nullable bool; the scale is replaced only when it returns true,
            // so cancelling or closing the window keeps the current scale.
            var result = gradesWindow.ShowDialog();
            if( result == true && result != null )
            {
                OverallScoreSetup.GradeScale = gradesWindow.Grades;
            }
        }
    }
}
