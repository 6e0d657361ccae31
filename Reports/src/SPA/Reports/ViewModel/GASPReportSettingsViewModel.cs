/*
 * A WPF view model for GASP report settings that keeps its bindable state as dependency
 * properties. Construction fills the mapped-field and EV-method lists with fixed entries, loads
 * the names of text-type user fields from ProjectCriteriaManager, and creates two commands that
 * each hold a reference back to this instance. ShowTrainingPane moves and relabels the training
 * pane for a given step through TrainingPaneMargin, TrainerTitle and TrainerContent, while
 * CloseTrainerCommand clears TrainingMode.
 */
namespace SPA.Reports.ViewModel
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;    
    using System.Windows.Input;

    /// <summary>
    /// Deriving from DependencyObject lets bindings observe the registered properties without
    /// INotifyPropertyChanged, and ties each instance to the thread that creates it.
    /// </summary>
    public class GASPReportSettingsViewModel : DependencyObject
    {
        /// <summary>
        /// The list properties default to null; assigning a new list notifies bindings, but adding
        /// items to an existing List does not.
        /// </summary>
        public static readonly DependencyProperty EVMethodSettingsProperty
        = DependencyProperty.Register("EVMethodSettings", typeof(List<EVMethod>), typeof(GASPReportSettingsViewModel),
            new UIPropertyMetadata(null));

        public static readonly DependencyProperty MappedFieldsProperty
        = DependencyProperty.Register("MappedFields", typeof(List<MappedField>), typeof(GASPReportSettingsViewModel),
            new UIPropertyMetadata(null));


        public static readonly DependencyProperty EVMethodFieldProperty
        = DependencyProperty.Register("EVMethodField", typeof(List<string>), typeof(GASPReportSettingsViewModel),
            new UIPropertyMetadata(null));



        /// <summary>
        /// Both dates default to null, so no period is set until something assigns them.
        /// </summary>
        public static readonly DependencyProperty StartDateProperty
        = DependencyProperty.Register("StartDate", typeof(DateTime?), typeof(GASPReportSettingsViewModel),
            new UIPropertyMetadata(null));


        public static readonly DependencyProperty EndDateProperty
        = DependencyProperty.Register("EndDate", typeof(DateTime?), typeof(GASPReportSettingsViewModel),
            new UIPropertyMetadata(null));

		/// <summary>
		/// Title and content default to empty strings rather than null.
		/// </summary>
		public static readonly DependencyProperty TrainerTitleProperty
		= DependencyProperty.Register("TrainerTitle", typeof(string), typeof(GASPReportSettingsViewModel),
			new UIPropertyMetadata(""));

		public static readonly DependencyProperty TrainerContentProperty
		= DependencyProperty.Register("TrainerContent", typeof(string), typeof(GASPReportSettingsViewModel),
			new UIPropertyMetadata(""));

		/// <summary>
		/// ShowTrainingPane sets only the left value of this margin, leaving the other three at
		/// zero.
		/// </summary>
		public static readonly DependencyProperty TrainingPaneMarginProperty
		= DependencyProperty.Register("TrainingPaneMargin", typeof(Thickness), typeof(GASPReportSettingsViewModel),
		new UIPropertyMetadata(default(Thickness)));

		public static readonly DependencyProperty TrainingModeProperty
		= DependencyProperty.Register("TrainingMode", typeof(bool), typeof(GASPReportSettingsViewModel),
			new UIPropertyMetadata(false));
        
        public List<EVMethod> EVMethodSettings
        {
            get { return (List<EVMethod>)GetValue(EVMethodSettingsProperty); }
            set { SetValue(EVMethodSettingsProperty, value); }
        }

        public List<MappedField> MappedFields
        {
            get { return (List<MappedField>)GetValue(MappedFieldsProperty); }
            set { SetValue(MappedFieldsProperty, value); }
        }
        
        public List<string> EVMethodField
        {
            get { return (List<string>)GetValue(EVMethodFieldProperty); }
            set { SetValue(EVMethodFieldProperty, value); }
        }

        public DateTime? StartDate
        {
            get { return (DateTime?)GetValue(StartDateProperty); }
            set { SetValue(StartDateProperty, value); }
        }

        public DateTime? EndDate
        {
            get { return (DateTime?)GetValue(EndDateProperty); }
            set { SetValue(EndDateProperty, value); }
        }

		

		public string TrainerTitle
		{
			get { return (string)GetValue(TrainerTitleProperty); }
			set { SetValue(TrainerTitleProperty, value); }
		}

		public string TrainerContent
		{
			get { return (string)GetValue(TrainerContentProperty); }
			set { SetValue(TrainerContentProperty, value); }
		}

		public Thickness TrainingPaneMargin
		{
			get { return (Thickness)GetValue(TrainingPaneMarginProperty); }
			set { SetValue(TrainingPaneMarginProperty, value); }
		}

		public bool TrainingMode
		{
			get { return (bool)GetValue(TrainingModeProperty); }
			set { SetValue(TrainingModeProperty, value); }
		}

		/// <summary>
		/// Left offsets, in device-independent units, for each training step's pane; all are zero
		/// after construction, so the pane sits at the left edge until they are changed.
		/// </summary>
		public int TrainerPanePosition1 { get; set; }

		public int TrainerPanePosition2 { get; set; }

		public int TrainerPanePosition3 { get; set; }
		

		public event EventHandler RequestClose;

		public ICommand CloseTrainerCommand { get; set; }
		public ICommand ReportSettingsTrainingCommand { get; set; }

        public GASPReportSettingsViewModel()
        {
			TrainerPanePosition1 = 0;
			TrainerPanePosition2 = 0;
			TrainerPanePosition3 = 0;

            // Runs on every construction, so each new view model queries ProjectCriteriaManager
            // for user fields.
            GenerateFakeSettings();

			// Both commands keep a reference to this instance and act on its properties.
			CloseTrainerCommand = new CloseTrainerCommand(this);
			ReportSettingsTrainingCommand = new ReportSettingsTrainingCommand(this);
        }

        /// <summary>
        /// Fills MappedFields with ten entries, each linking a field name to a column, with every
        /// Value except the first set to "(not set)", and EVMethodSettings with eight methods whose
        /// Value is a short code for the displayed name.
        /// </summary>
        private void GenerateFakeSettings()
        {
            MappedFields = new List<MappedField>();
            MappedFields.Add(new MappedField() { FieldName = "LOE", Column = "Text5", Value = "LOE" });
            MappedFields.Add(new MappedField() { FieldName = "IMP", Column = "Text4", Value = "(not set)" });                        
            MappedFields.Add(new MappedField() { FieldName = "WBS", Column = "WBS", Value = "(not set)" });
            MappedFields.Add(new MappedField() { FieldName = "SOW", Column = "SOW", Value = "(not set)" });
            MappedFields.Add(new MappedField() { FieldName = "CAM", Column = "CAM", Value = "(not set)" });
            MappedFields.Add(new MappedField() { FieldName = "CDRL/STRL*", Column = "CDRL/STRL*", Value = "(not set)" });
            MappedFields.Add(new MappedField() { FieldName = "Control Account ID", Column = "Text2", Value = "(not set)" });
            MappedFields.Add(new MappedField() { FieldName = "Work Package ID", Column = "Text1", Value = "(not set)" });
            MappedFields.Add(new MappedField() { FieldName = "Detail Planning Period", Column = "Text11", Value = "(not set)" });
            MappedFields.Add(new MappedField() { FieldName = "Baseline Field", Column = "Baseline", Value = "(not set)" })            ;

            EVMethodSettings = new List<EVMethod>();
            EVMethodSettings.Add(new EVMethod() { FieldName = "0/100", Value = "0/100" });
            EVMethodSettings.Add(new EVMethod() { FieldName = "50/50", Value = "50/50" });
            EVMethodSettings.Add(new EVMethod() { FieldName = "Interim Milestone", Value = "IM" });
            EVMethodSettings.Add(new EVMethod() { FieldName = "Apportioned Effort", Value = "AE" });
            EVMethodSettings.Add(new EVMethod() { FieldName = "PERT/COST", Value = "PertCost" });
            EVMethodSettings.Add(new EVMethod() { FieldName = "Percent Complete", Value = "PercentComplete" });
            EVMethodSettings.Add(new EVMethod() { FieldName = "LOE", Value = "LOE" });
            EVMethodSettings.Add(new EVMethod() { FieldName = "Other", Value = "Other" });

            // EVMethodField becomes the Name of each user field that GetUserFieldsOfFieldType
            // returns for "Text", in the order returned.
            SPACommon.ProjectCriteriaManager pc = new SPACommon.ProjectCriteriaManager();

            EVMethodField = pc.GetUserFieldsOfFieldType("Text").Select(p => p.Name).ToList();         
        }
        
        /// <summary>
        /// The pane's left edge comes from the position property for the step; for example,
        /// TrainerPanePosition2 = 120 with MappedFields gives Thickness(120,0,0,0). A step that
        /// matches no case leaves every property unchanged.
        /// </summary>
        public void ShowTrainingPane(TrainingStep trainingStep)
        {
			switch (trainingStep)
			{
				// This step changes only the margin, so the title and content stay as the last
				// step set them, or empty if no step has set them.
				case TrainingStep.EVFields:
                    TrainingPaneMargin = new Thickness(TrainerPanePosition1, 0, 0, 0);
					break;

				case TrainingStep.MappedFields:                    
                    TrainingPaneMargin = new Thickness(TrainerPanePosition2, 0, 0, 0);
					TrainerContent =
						"The EV configuration section allows you to map EV fields and associated values so that they may be interpreted by the report.";
					TrainerTitle = "EV Field Mappings";
					break;

                case TrainingStep.Period:                    
                    TrainingPaneMargin = new Thickness(TrainerPanePosition3, 0, 0, 0);
					TrainerTitle = "Ready To Click Analyze?";
					TrainerContent = "Set the current period's start and finish.  You may also specify whether or not this should analyze critical path tasks only.  Once you've set the parameters you're are interested in, select a project check the GASP report in the Reports section and click Analyze!";
					break;
			}
        }

    }
    
    
}
