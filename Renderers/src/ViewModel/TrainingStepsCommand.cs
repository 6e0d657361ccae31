/*
 * Steps a user through a fixed training walkthrough. Each Execute reads the view model's
 * CurrentTrainingStep, sets the title and text for the next step and moves CurrentTrainingStep
 * forward, so the text shown always belongs to the step just entered. At Complete, it turns
 * training mode off and closes the trainer window. Every call ends with RequestViewUpdate so the
 * view picks up the changes.
 */
using System;
using System.Windows.Input;


namespace Renderers.ViewModel
{
    public class TrainingStepsCommand : ICommand
    {
        /// <summary>
        /// The view model whose step, title and content this command drives; it is set once in the
        /// constructor.
        /// </summary>
        GASPReportViewModel vm;
        int trainingIndex = 1;

        public TrainingStepsCommand(GASPReportViewModel vm)
        {
            this.vm = vm;
        }

        /// <summary>
        /// Always true, so a bound control stays enabled through every step, including Complete.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Order: Intro, CriteriaExplanation, CriteriaHelp, ResultsExplanation, Thresholds,
        /// JustifiedTasksIntro, JustifiedTasksAdd, RemoveReportItem, Complete. A step with no case
        /// leaves the view model unchanged apart from the update request.
        /// </summary>
        public void Execute(object parameter)
        {
            switch (vm.CurrentTrainingStep)
            {
                case GASPTrainingSteps.Intro:
                    vm.CurrentTrainingStep = GASPTrainingSteps.CriteriaExplanation;
                    vm.TrainerTitle = "What is Criteria?";
                    vm.TrainerContent = "Criteria items are displayed in this report column.";
                    break;
                case GASPTrainingSteps.CriteriaExplanation:
                    vm.TrainerTitle = "What Does This Criteria Mean?";
                    vm.TrainerContent = "Each criterion has its own custom help which includes the rationale, formula and ideas for adjusting your schedule for a favorable score.  Click the 'Question Mark' button for more details!";
                    vm.CurrentTrainingStep = GASPTrainingSteps.CriteriaHelp;
                    break;
                case GASPTrainingSteps.CriteriaHelp:
                    vm.TrainerTitle = "What Are Results?";
                    vm.TrainerContent = "After the calculations are complete, each criterion has individual results.  Results are the measurement of your schedule against each criterion.";
                    vm.CurrentTrainingStep = GASPTrainingSteps.ResultsExplanation;
                    break;

                case GASPTrainingSteps.ResultsExplanation:
                    vm.TrainerTitle = "What Are Thresholds?";
                    vm.TrainerContent = "Thresholds are adjustable goal posts.  A threshold can indicate what value represents red, yellow or green indicators.";
                    vm.CurrentTrainingStep = GASPTrainingSteps.Thresholds;
                    break;

                case GASPTrainingSteps.Thresholds:
                    vm.TrainerTitle = "What Are Justified Tasks?";
                    vm.TrainerContent = "Justified tasks are user defined tasks that are exempt from the criteria calculations and effectively, the end results.";
                    vm.CurrentTrainingStep = GASPTrainingSteps.JustifiedTasksIntro;
                    break;

                case GASPTrainingSteps.JustifiedTasksIntro:
                    vm.TrainerTitle = "How Do I Manage Justified Tasks?";
                    vm.TrainerContent = "Justified tasks are user defined tasks that are exempt from the criteria calculations and effectively, the end results.";
                    // Moves on to JustifiedTasksAdd, whose case below shows the remove report
                    // items text.
                    vm.CurrentTrainingStep = GASPTrainingSteps.JustifiedTasksAdd;
                    break;

                case GASPTrainingSteps.JustifiedTasksAdd:
                    vm.TrainerTitle = "Remove Report Items";
                    vm.TrainerContent =
                        "If you wish to remove a calculation from your report, click the remove button below.  You can always add it back by clicking the Add button in the toolbar.";
                    vm.CurrentTrainingStep = GASPTrainingSteps.RemoveReportItem;
                    break;

                case GASPTrainingSteps.RemoveReportItem:
                    vm.TrainerTitle = "Finally ...";
                    vm.TrainerContent =
                        "Help is always one click away.  Click the Question mark button in the toolbar to get detailed help on the features of this report.";
                    vm.CurrentTrainingStep = GASPTrainingSteps.Complete;
                    break;
                // CurrentTrainingStep is not changed here, so another Execute repeats this case.
                case GASPTrainingSteps.Complete:
                    vm.TrainingMode = false;
                    vm.CloseTrainerWindow();
                    break;
            }

            // Placed after the switch so every branch, including Complete, triggers a refresh.
            vm.RequestViewUpdate();
        }
    }
}
