/*
 * A WPF dependency-object view model for the ZENVANO report settings, keyed by a report id. The
 * constructor loads stored settings, fills the properties, makes sure SelectedCriteriaItems is not
 * null, and only then creates the command objects, each of which is given this view model.
 * SaveSettings hands the whole view model to the store. AddToSelection appends criteria by id and
 * then saves.
 */
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using SPACommon.Objects;
using System.Windows;
using SPAInternal;
using System.Windows.Input;

namespace Reports.ViewModel
{
    /// <summary>
    /// Settings for the ZENVANO report. The user either keeps the default criteria or builds an ordered
    /// list in SelectedCriteriaItems; every change to UseDefaultZENVANOCriteria is written back to the
    /// store.
    /// </summary>
    public class ZENVANOReportSettingsViewModel : DependencyObject
    {
        string reportId;
        /// <summary>
        /// SaveSettings does nothing while this is null. It is assigned in the constructor before
        /// any stored value is applied.
        /// </summary>
        ZENVANOReportSettingsStorage settingsStore;

        public bool UseDefaultZENVANOCriteria
        {
            get { return (bool)GetValue(UseDefaultZENVANOCriteriaProperty); }
            // Only assignments through this wrapper save. A WPF binding calls SetValue directly,
            // so a change made that way does not call SaveSettings here. Assigning the same value
            // still saves.
            set { SetValue(UseDefaultZENVANOCriteriaProperty, value); SaveSettings(); }
        }
        /// <summary>
        /// Defaults to true, so when nothing is stored the default criteria stay selected and no
        /// save happens.
        /// </summary>
        public static readonly DependencyProperty UseDefaultZENVANOCriteriaProperty =
            DependencyProperty.Register("UseDefaultZENVANOCriteria", typeof(bool), typeof(ZENVANOReportSettingsViewModel), new UIPropertyMetadata(true));

        public ObservableCollection<Criteria> SelectedCriteriaItems
        {
            get { return (ObservableCollection<Criteria>)GetValue(SelectedCriteriaItemsProperty); }
            set { SetValue(SelectedCriteriaItemsProperty, value); }
        }
        /// <summary>
        /// The metadata default is null, but the constructor replaces null with an empty
        /// collection. AddToSelection depends on that.
        /// </summary>
        public static readonly DependencyProperty SelectedCriteriaItemsProperty =
            DependencyProperty.Register("SelectedCriteriaItems", typeof(ObservableCollection<Criteria>), typeof(ZENVANOReportSettingsViewModel), new UIPropertyMetadata(null));

        /// <summary>
        /// The constructor leaves this null.
        /// </summary>
        public List<Criteria> AvailableCriteria
        {
            get { return (List<Criteria>)GetValue(AvailableCriteriaProperty); }
            set { SetValue(AvailableCriteriaProperty, value); }
        }
        public static readonly DependencyProperty AvailableCriteriaProperty =
            DependencyProperty.Register("AvailableCriteria", typeof(List<Criteria>), typeof(ZENVANOReportSettingsViewModel), new UIPropertyMetadata(null));

        /// <summary>
        /// Also left null by the constructor.
        /// </summary>
        public ObservableCollection<Criteria> CheckedCriteria
        {
            get { return (ObservableCollection<Criteria>)GetValue(CheckedCriteriaProperty); }
            set { SetValue(CheckedCriteriaProperty, value); }
        }
        public static readonly DependencyProperty CheckedCriteriaProperty =
            DependencyProperty.Register("CheckedCriteria", typeof(ObservableCollection<Criteria>), typeof(ZENVANOReportSettingsViewModel), new UIPropertyMetadata(null));

        /// <summary>
        /// The command objects are built at the end of the constructor and each one receives this
        /// view model.
        /// </summary>
        public ICommand AddCriteria { get; set; }
        public ICommand AddAllCriteria { get; set; }
        public ICommand RemoveCriteria { get; set; }
        public ICommand RemoveAllCriteria { get; set; }
        public ICommand MoveUp { get; set; }
        public ICommand MoveDown { get; set; }

        /// <summary>
        /// The store is created before any property is set, so assigning UseDefaultZENVANOCriteria
        /// while loading already writes the settings back.
        /// </summary>
        public ZENVANOReportSettingsViewModel(string reportId)
        {
            this.reportId = reportId;
            settingsStore = new ZENVANOReportSettingsStorage(reportId);
            ZENVANOSettings storedSettings = settingsStore.LoadSettings();
            // When nothing is stored, the metadata defaults stay in place.
            if (storedSettings != null)
            {
                // The save that this assignment triggers runs before SelectedCriteriaItems is
                // assigned.
                UseDefaultZENVANOCriteria = storedSettings.UseDefaultZENVANOCriteria;
                // Stored user criteria are loaded only when the default criteria are turned off.
                if (!storedSettings.UseDefaultZENVANOCriteria)
                    SelectedCriteriaItems = storedSettings.UserCriteria.ToObservableCollection();
            }

            // This covers both the case with no stored settings and the case with stored
            // default-criteria settings.
            if (SelectedCriteriaItems == null)
                SelectedCriteriaItems = new ObservableCollection<Criteria>();

            AddAllCriteria = new AddAllCriteriaCommand(this);
            AddCriteria = new AddCriteriaCommand(this);
            RemoveCriteria = new RemoveCriteriaCommand(this);
            RemoveAllCriteria = new RemoveAllCriteriaCommand(this);
            MoveUp = new MoveUpCommand(this);
            MoveDown = new MoveDownCommand(this);
        }

        /// <summary>
        /// The store receives the whole view model, so the store decides which values are
        /// persisted.
        /// </summary>
        public void SaveSettings()
        {
            if (settingsStore != null)
                settingsStore.SaveSettings(this);
        }

        /// <summary>
        /// Adds the criteria to the end of the report's list and saves; one already on the list
        /// is not added again. Nothing happens for a null list.
        /// </summary>
        public void AddToSelection(IEnumerable<Criteria> criteriaItems)
        {
            if (criteriaItems == null)
            {
                return;
            }

            foreach (Criteria criteria in criteriaItems)
            {
                // Matching is by CriteriaId, so repeats inside criteriaItems are also skipped once
                // the first copy has been added. For example, if the selection holds {1} and the
                // input is {1, 2, 2}, only one criterion with id 2 is added.
                if (!SelectedCriteriaItems.Any(p => p.CriteriaId == criteria.CriteriaId))
                {
                    SelectedCriteriaItems.Add(criteria);
                }
            }
            // Saves once after the loop, even when nothing was added or the input was empty.
            SaveSettings();
        }
    }
}
