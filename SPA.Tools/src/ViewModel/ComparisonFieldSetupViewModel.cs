/*
 * Backs a two-sided field picker. On one side are fields available from ProjectCriteriaManager,
 * and on the other are fields chosen for comparison, each side with a collection for its current
 * selection. The four collections are WPF dependency properties so the view can bind to them and
 * follow replacements. The four commands are created in the constructor and each is given this
 * instance.
 */
namespace SPA.Tools.ViewModel
{
    using System.Collections.ObjectModel;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Threading;
    using CommonDisplay.MVVMInfrastructure.Commands;
    using SPACommon;
    using SPAInternal;

    public class ComparisonFieldSetupViewModel : DependencyObject
    {
        #region Constructor
        /// <summary>
        /// The instance is fully populated here. AvailableFields starts from the manager's
        /// CriteriaFields, while the compared list and both selection lists start empty.
        /// </summary>
        public ComparisonFieldSetupViewModel()
        {
            ProjectCriteriaManager manager = new ProjectCriteriaManager();

            this.AvailableFields = manager.CriteriaFields.ToObservableCollection();
            this.AvailableFieldsSelected = new ObservableCollection<CriteriaFieldDefinition>();
            this.ComparedFields = new ObservableCollection<CriteriaFieldDefinition>();
            this.ComparedFieldsSelected = new ObservableCollection<CriteriaFieldDefinition>();

            // The commands are built last, after all four collections exist on this instance.
            this.AddCommand = new AddFieldCommand(this);
            this.AddAllCommand = new AddAllFieldsCommand(this);
            this.RemoveCommand = new RemoveFieldCommand(this);
            this.RemoveAllCommand = new RemoveAllFieldsCommand(this);
        }
        #endregion

        #region Properties
        #region Available Fields

        /// <summary>
        /// The registered default is null, and each instance sets its own collection in the
        /// constructor. This avoids one collection object being shared as the default by every view
        /// model.
        /// </summary>
        public static readonly DependencyProperty AvailableFieldsProperty =
          DependencyProperty.Register("AvailableFields",
          typeof(ObservableCollection<CriteriaFieldDefinition>),
          typeof(ComparisonFieldSetupViewModel),
          new UIPropertyMetadata(null));

        public ObservableCollection<CriteriaFieldDefinition> AvailableFields
        {
            get { return (ObservableCollection<CriteriaFieldDefinition>)GetValue(AvailableFieldsProperty); }
            set { SetValue(AvailableFieldsProperty, value); }
        }

        /// <summary>
        /// Intended to hold the items currently selected in the available list, separate from the
        /// list itself.
        /// </summary>
        public static readonly DependencyProperty AvailableFieldsSelectedProperty =
          DependencyProperty.Register("AvailableFieldsSelected",
          typeof(ObservableCollection<CriteriaFieldDefinition>),
          typeof(ComparisonFieldSetupViewModel),
          new UIPropertyMetadata(null));

        public ObservableCollection<CriteriaFieldDefinition> AvailableFieldsSelected
        {
            get { return (ObservableCollection<CriteriaFieldDefinition>)GetValue(AvailableFieldsSelectedProperty); }
            set { SetValue(AvailableFieldsSelectedProperty, value); }
        }

        #endregion
        #region Compared Fields

        /// <summary>
        /// Starts empty; it holds the fields picked for comparison.
        /// </summary>
        public static readonly DependencyProperty ComparedFieldsProperty =
          DependencyProperty.Register("ComparedFields",
          typeof(ObservableCollection<CriteriaFieldDefinition>),
          typeof(ComparisonFieldSetupViewModel),
          new UIPropertyMetadata(null));

        public ObservableCollection<CriteriaFieldDefinition> ComparedFields
        {
            get { return (ObservableCollection<CriteriaFieldDefinition>)GetValue(ComparedFieldsProperty); }
            set { SetValue(ComparedFieldsProperty, value); }
        }

        /// <summary>
        /// Intended to hold the items currently selected in the compared list.
        /// </summary>
        public static readonly DependencyProperty ComparedFieldsSelectedProperty =
          DependencyProperty.Register("ComparedFieldsSelected",
          typeof(ObservableCollection<CriteriaFieldDefinition>),
          typeof(ComparisonFieldSetupViewModel),
          new UIPropertyMetadata(null));

        public ObservableCollection<CriteriaFieldDefinition> ComparedFieldsSelected
        {
            get { return (ObservableCollection<CriteriaFieldDefinition>)GetValue(ComparedFieldsSelectedProperty); }
            set { SetValue(ComparedFieldsSelectedProperty, value); }
        }
        #endregion
        #endregion

        #region Commands
        /// <summary>
        /// Unlike the collections, these are plain properties with no change notification, so a
        /// command replaced after binding is not seen by the view.
        /// </summary>
        public ICommand AddCommand { get; set; }
        public ICommand AddAllCommand { get; set; }
        public ICommand RemoveCommand { get; set; }
        public ICommand RemoveAllCommand { get; set; }
        #endregion
    }
}
