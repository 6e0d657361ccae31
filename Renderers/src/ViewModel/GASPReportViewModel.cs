/*
 * Backs a WPF report screen that lists scored criteria grouped by Category and SubCategory, lets
 * the user move criteria between the report and a pool of available ones, and drives a
 * step-by-step trainer panel. The constructor fills GASPResults with a fixed set of items, copies
 * them into AllItems, wraps both in grouped CollectionViewSource objects, and lets a saved list
 * from the item manager replace the report. AvailableCriteria is rebuilt as AllItems minus the IDs
 * in GASPResults after each add, remove and load. Assigning CurrentTrainingStep clears every step
 * flag and raises the one that matches the step.
 */
using Microsoft.Win32;
using Renderers.ViewModel;
using SPACommon;
using SPACommon.Objects;
using SPAInternal;
using SPAInternal.Objects;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;

namespace Renderers.ViewModel
{
    /// <summary>
    /// Used for the WPF implementation in order to bind to the GridView
    /// </summary>
    public class GASPReportViewModel : DependencyObject
    {
        /// <summary>
        /// The one manager instance used by both LoadVisibleReportItems and SaveVisibleReportItems,
        /// so loading and saving go through the same object for the life of the view model.
        /// </summary>
        SPAInternal.GASPReportItemManager itemManager = new GASPReportItemManager();

        /// <summary>
        /// Builds the report in a fixed order. GenerateFakeData creates GASPResults,
        /// InitializeAvailableReportItems copies it into AllItems and builds both
        /// CollectionViewSource objects, UpdateAvailableReportItems fills the available pool, and
        /// LoadVisibleReportItems may then swap in a saved report. Each step reads what the one
        /// before it created, so a different order dereferences a null list or view.
        /// InitializeViewModel is not called here; the commands stay null until some other code
        /// calls it.
        /// </summary>
        public GASPReportViewModel()
        {
            // Must run first. The registered default for GASPResults is null, and
            // AllItems.AddRange in InitializeAvailableReportItems throws on a null collection.
            GenerateFakeData(); 
            
            // for testing
            InitializeAvailableReportItems();
            // At this point AllItems holds exactly the items in GASPResults, so every ID is
            // excluded and the available pool starts empty. It gains entries only when the report
            // loses some, either through RemoveItem or through a shorter saved list in the next
            // call.
            UpdateAvailableReportItems();
            // If the manager returns null or an empty list, the generated items stay as the
            // report. Otherwise the saved list replaces them and the pool is rebuilt against it.
            LoadVisibleReportItems();
        }

        /// <summary>
        /// Kept apart from construction. Until this runs, AddedCriteria, CloseTrainerCommand and
        /// TrainingStepsCommand are null. Each call replaces AddedCriteria with a new empty list
        /// and builds new command objects, each constructed with this instance, so any earlier
        /// contents or command references are dropped.
        /// </summary>
        public void InitializeViewModel()
        {
            this.AddedCriteria = new List<GASPReportItem>();

            // Both commands receive this view model as their only constructor argument.
            this.CloseTrainerCommand = new CloseTrainerCommand(this);

            this.TrainingStepsCommand = new TrainingStepsCommand(this);
        }

        #region Fields

        /// <summary>
        /// DependencyProperty for GASPResultsCollectionView property
        /// </summary>
        public static readonly DependencyProperty GASPResultsCollectionViewProperty =
            DependencyProperty.Register("GASPResultsCollectionView", typeof(CollectionViewSource), typeof(GASPReportViewModel),
                new UIPropertyMetadata(null));

        /// <summary>
        /// DependencyProperty for GASPResults property
        /// </summary>
        public static readonly DependencyProperty GASPResultsProperty =
            DependencyProperty.Register("GASPResults", typeof(List<GASPReportItem>), typeof(GASPReportViewModel),
                new UIPropertyMetadata(null));

        /// <summary>
        /// DependencyProperty for AvailableCriteria property
        /// </summary>
        public static readonly DependencyProperty AvailableCriteriaProperty =
            DependencyProperty.Register("AvailableCriteria", typeof(CollectionViewSource), typeof(GASPReportViewModel),
                new UIPropertyMetadata(null));

        /// <summary>
        /// DependencyProperty for AddedCriteria property
        /// </summary>
        public static readonly DependencyProperty AddedCriteriaProperty =
            DependencyProperty.Register("AddedCriteria", typeof(List<GASPReportItem>), typeof(GASPReportViewModel),
                new UIPropertyMetadata(null));

        /// <summary>
        /// DependencyProperty for SelectedReportItem property
        /// </summary>
        public static readonly DependencyProperty SelectedReportItemProperty =
            DependencyProperty.Register("SelectedReportItem", typeof(GASPReportItem), typeof(GASPReportViewModel),
                new UIPropertyMetadata(null));

        /// <summary>
        /// DependencyProperty for TrainingMode property
        /// </summary>
        public static readonly DependencyProperty TrainingModeProperty =
            DependencyProperty.Register("TrainingMode", typeof(bool), typeof(GASPReportViewModel),
                new UIPropertyMetadata(true));

        /// <summary>
        /// DependencyProperty for TrainerTitle property
        /// </summary>
        public static readonly DependencyProperty TrainerTitleProperty =
            DependencyProperty.Register("TrainerTitle", typeof(string), typeof(GASPReportViewModel),
                new UIPropertyMetadata(""));

        /// <summary>
        /// DependencyProperty for TrainerContent property
        /// </summary>
        public static readonly DependencyProperty TrainerContentProperty =
            DependencyProperty.Register("TrainerContent", typeof(string), typeof(GASPReportViewModel),
                new UIPropertyMetadata(""));

        /// <summary>
        /// DependencyProperty for CurrentTrainingStep property
        /// </summary>
        public static readonly DependencyProperty CurrentTrainingStepProperty =
            DependencyProperty.Register("CurrentTrainingStep", typeof(GASPTrainingSteps), typeof(GASPReportViewModel),
                new UIPropertyMetadata(GASPTrainingSteps.Intro));
        #region Visibility properties

        /// <summary>
        /// DependencyProperty for IntroStepVisible property
        /// </summary>
        public static readonly DependencyProperty IntroStepVisibleProperty =
            DependencyProperty.Register("IntroStepVisible", typeof(bool), typeof(GASPReportViewModel),
                new UIPropertyMetadata(false));

        /// <summary>
        /// DependencyProperty for CriteriaExplanationVisible property
        /// </summary>
        public static readonly DependencyProperty CriteriaExplanationVisibleProperty =
            DependencyProperty.Register("CriteriaExplanationVisible", typeof(bool), typeof(GASPReportViewModel),
                new UIPropertyMetadata(false));

        /// <summary>
        /// DependencyProperty for CriteriaHelpVisible property
        /// </summary>
        public static readonly DependencyProperty CriteriaHelpVisibleProperty =
            DependencyProperty.Register("CriteriaHelpVisible", typeof(bool), typeof(GASPReportViewModel),
                new UIPropertyMetadata(false));

        /// <summary>
        /// DependencyProperty for ResultsExplanationVisible property
        /// </summary>
        public static readonly DependencyProperty ResultsExplanationVisibleProperty =
            DependencyProperty.Register("ResultsExplanationVisible", typeof(bool), typeof(GASPReportViewModel),
                new UIPropertyMetadata(false));

        /// <summary>
        /// DependencyProperty for ThresholdsVisible property
        /// </summary>
        public static readonly DependencyProperty ThresholdsVisibleProperty =
            DependencyProperty.Register("ThresholdsVisible", typeof(bool), typeof(GASPReportViewModel),
                new UIPropertyMetadata(false));

        /// <summary>
        /// DependencyProperty for JustifiedTasksAddVisible property
        /// </summary>
        public static readonly DependencyProperty JustifiedTasksAddVisibleProperty =
            DependencyProperty.Register("JustifiedTasksAddVisible", typeof(bool), typeof(GASPReportViewModel),
                new UIPropertyMetadata(false));

        /// <summary>
        /// DependencyProperty for JustifiedTasksIntroVisible property
        /// </summary>
        public static readonly DependencyProperty JustifiedTasksIntroVisibleProperty =
            DependencyProperty.Register("JustifiedTasksIntroVisible", typeof(bool), typeof(GASPReportViewModel),
                new UIPropertyMetadata(false));

        /// <summary>
        /// DependencyProperty for RemoveReportItemVisible property
        /// </summary>
        public static readonly DependencyProperty RemoveReportItemVisibleProperty =
            DependencyProperty.Register("RemoveReportItemVisible", typeof(bool), typeof(GASPReportViewModel),
                new UIPropertyMetadata(false));

        /// <summary>
        /// DependencyProperty for CompleteVisible property
        /// </summary>
        public static readonly DependencyProperty CompleteVisibleProperty =
            DependencyProperty.Register("CompleteVisible", typeof(bool), typeof(GASPReportViewModel),
                new UIPropertyMetadata(false));
        #endregion


        #endregion


        #region Properties

        /// <summary>
        /// Gets or sets the GASPResultsCollectionView property.
        /// </summary>
        public CollectionViewSource GASPResultsCollectionView
        {
            // Wraps GASPResults for the report grid and groups it by Category, then SubCategory.
            // It is null until InitializeAvailableReportItems creates it. Its source is a plain
            // List<T>, which raises no collection change notifications, so every add or remove on
            // GASPResults must be followed by View.Refresh or the grid keeps showing the old
            // contents.
            get { return (CollectionViewSource)GetValue(GASPResultsCollectionViewProperty); }
            set { SetValue(GASPResultsCollectionViewProperty, value); }
        }

        /// <summary>
        /// Gets or sets the GASPResults property.
        /// </summary>
        public List<GASPReportItem> GASPResults
        {
            // The list behind the report grid. Its registered default is null because a
            // reference-type default in property metadata is a single object shared by every
            // instance; each instance gets its own list from GenerateFakeData or
            // LoadVisibleReportItems. Assigning a new list here does not retarget
            // GASPResultsCollectionView, which is why LoadVisibleReportItems sets its Source
            // again.
            get { return (List<GASPReportItem>)GetValue(GASPResultsProperty); }
            set { SetValue(GASPResultsProperty, value); }
        }

        /// <summary>
        /// Gets or sets the AvailableCriteria property.
        /// </summary>
        public CollectionViewSource AvailableCriteria
        {
            // The grouped pool of criteria that are not on the report. UpdateAvailableReportItems
            // replaces its Source with a freshly built list on every call instead of editing the
            // list in place, so holding a reference to the old Source list gives stale contents.
            get { return (CollectionViewSource)GetValue(AvailableCriteriaProperty); }
            set { SetValue(AvailableCriteriaProperty, value); }
        }

        /// <summary>
        /// Gets or sets the AddedCriteria property.
        /// </summary>
        public List<GASPReportItem> AddedCriteria
        {
            // Null until InitializeViewModel assigns an empty list. No other method in this class
            // reads or writes it.
            get { return (List<GASPReportItem>)GetValue(AddedCriteriaProperty); }
            set { SetValue(AddedCriteriaProperty, value); }
        }

        /// <summary>
        /// Gets or sets the SelectedReportItem property.
        /// </summary>
        public GASPReportItem SelectedReportItem
        {
            // Stores the item the user has selected. No method here reads it, and its metadata
            // registers no change callback, so setting it triggers nothing beyond dependency
            // property change notification.
            get { return (GASPReportItem)GetValue(SelectedReportItemProperty); }
            set { SetValue(SelectedReportItemProperty, value); }
        }


        /// <summary>
        /// Gets or sets the TrainingMode property.  This dependency property 
        /// indicates if the GASP report is in trainingmode 
        /// </summary>
        public bool TrainingMode
        {
            // Defaults to true through its metadata, so a new view model starts in training mode.
            // CloseTrainerWindow is the only place in this class that changes it, and it only sets
            // it to false.
            get { return (bool)GetValue(TrainingModeProperty); }
            set { SetValue(TrainingModeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the TrainerTitle property.  This dependency property 
        /// indicates the title text in the trainer window. 
        /// </summary>
        public string TrainerTitle
        {
            // Defaults to an empty string. No method in this class assigns TrainerTitle or
            // TrainerContent, so they change only when set from outside.
            get { return (string)GetValue(TrainerTitleProperty); }
            set { SetValue(TrainerTitleProperty, value); }
        }

        /// <summary>
        /// Gets or sets the TrainerContent property.  This dependency property 
        /// indicates the content of the window 
        /// </summary>
        public string TrainerContent
        {
            get { return (string)GetValue(TrainerContentProperty); }
            set { SetValue(TrainerContentProperty, value); }
        }

        /// <summary>
        /// Gets or sets the CurrentTrainingStep property.  This dependency property 
        /// indicates which portion of the training tool the user is in.
        /// </summary>
        public GASPTrainingSteps CurrentTrainingStep
        {
            // Reads GASPTrainingSteps.Intro until the step is first set, because that is the
            // registered default.
            get { return (GASPTrainingSteps)GetValue(CurrentTrainingStepProperty); }
            set
            {
                // updates visibility based on training step
                UpdateTrainingStepVisibility(value);

                // The flags are switched before the value is stored, so the matching flag is
                // already true when change notification for CurrentTrainingStep fires. Only
                // assignments through this CLR setter run UpdateTrainingStepVisibility. A binding
                // or a direct SetValue on CurrentTrainingStepProperty stores the step without
                // touching the flags, and the metadata default does the same, which is why
                // IntroStepVisible starts false even though the step reads Intro.
                SetValue(CurrentTrainingStepProperty, value);
            }
        }

        #region training step visibility methods

        /// <summary>
        /// Sets the training Step visibility based on the training step.
        /// </summary>
        /// <param name="trainingStep"></param>
        private void UpdateTrainingStepVisibility(GASPTrainingSteps trainingStep)
        {
            // clear training step visibility
            ClearTrainingStepVisibility();

            // update visibility
            switch (trainingStep)
            {
                // Clearing first and then raising one flag means at most one step flag is true at
                // a time. For example, moving from Thresholds to JustifiedTasksIntro leaves
                // ThresholdsVisible false and JustifiedTasksIntroVisible true. Setting the same
                // step again clears and re-raises the same flag.
                case GASPTrainingSteps.Intro:
                    IntroStepVisible = true;
                    break;
                case GASPTrainingSteps.CriteriaExplanation:
                    CriteriaExplanationVisible = true;
                    break;
                case GASPTrainingSteps.CriteriaHelp:
                    CriteriaHelpVisible = true;
                    break;
                case GASPTrainingSteps.ResultsExplanation:
                    ResultsExplanationVisible = true;
                    break;
                case GASPTrainingSteps.Thresholds:
                    ThresholdsVisible = true;
                    break;
                case GASPTrainingSteps.JustifiedTasksIntro:
                    JustifiedTasksIntroVisible = true;
                    break;
                case GASPTrainingSteps.JustifiedTasksAdd:
                    JustifiedTasksAddVisible = true;
                    break;
                case GASPTrainingSteps.RemoveReportItem:
                    RemoveReportItemVisible = true;
                    break;
                case GASPTrainingSteps.Complete:
                    CompleteVisible = true;
                    break;
                // A step value with no case here leaves all nine flags false.
                default:
                    break;
            }
        }

        /// <summary>
        /// Clears the training step visibility.
        /// </summary>
        private void ClearTrainingStepVisibility()
        {
            // Resets all nine step flags and is shared by UpdateTrainingStepVisibility and
            // CloseTrainerWindow, so both leave the same cleared state. A new step flag must be
            // added here as well as to the switch. If it were not, the flag would stay true after
            // the next step change.
            IntroStepVisible = false;
            CriteriaExplanationVisible = false;
            CriteriaHelpVisible = false;
            ResultsExplanationVisible = false;
            ThresholdsVisible = false;
            JustifiedTasksIntroVisible = false;
            JustifiedTasksAddVisible = false;
            RemoveReportItemVisible = false;
            CompleteVisible = false;

        }
        #endregion
    

        #region Step visibility properties

        /// <summary>
        /// Gets or sets the IntroStepVisible property.  This dependency property 
        /// indicates whether to IntroStepVisible Visible
        /// </summary>
        public bool IntroStepVisible
        {
            // Every step flag defaults to false, and this class changes it only through
            // ClearTrainingStepVisibility and UpdateTrainingStepVisibility. Setting a flag
            // directly changes neither CurrentTrainingStep nor any other flag.
            get { return (bool)GetValue(IntroStepVisibleProperty); }
            set { SetValue(IntroStepVisibleProperty, value); }
        }

        /// <summary>
        /// Gets or sets the CriteriaExplanationVisible property.  This dependency property 
        /// indicates whether to CriteriaExplanationVisible Visible
        /// </summary>
        public bool CriteriaExplanationVisible
        {
            get { return (bool)GetValue(CriteriaExplanationVisibleProperty); }
            set { SetValue(CriteriaExplanationVisibleProperty, value); }
        }

        /// <summary>
        /// Gets or sets the CriteriaHelpVisible property.  This dependency property 
        /// indicates whether to CriteriaHelpVisible Visible
        /// </summary>
        public bool CriteriaHelpVisible
        {
            get { return (bool)GetValue(CriteriaHelpVisibleProperty); }
            set { SetValue(CriteriaHelpVisibleProperty, value); }
        }

        /// <summary>
        /// Gets or sets the ResultsExplanationVisible property.  This dependency property 
        /// indicates whether to ResultsExplanationVisible Visible
        /// </summary>
        public bool ResultsExplanationVisible
        {
            get { return (bool)GetValue(ResultsExplanationVisibleProperty); }
            set { SetValue(ResultsExplanationVisibleProperty, value); }
        }

        /// <summary>
        /// Gets or sets the ThresholdsVisible property.  This dependency property 
        /// indicates whether to ThresholdsVisible Visible
        /// </summary>
        public bool ThresholdsVisible
        {
            get { return (bool)GetValue(ThresholdsVisibleProperty); }
            set { SetValue(ThresholdsVisibleProperty, value); }
        }

        /// <summary>
        /// Gets or sets the JustifiedTasksAddVisible property.  This dependency property 
        /// indicates whether to JustifiedTasksAddVisible Visible
        /// </summary>
        public bool JustifiedTasksAddVisible
        {
            get { return (bool)GetValue(JustifiedTasksAddVisibleProperty); }
            set { SetValue(JustifiedTasksAddVisibleProperty, value); }
        }

        /// <summary>
        /// Gets or sets the JustifiedTasksIntroVisible property.  This dependency property 
        /// indicates whether to JustifiedTasksIntroVisible Visible
        /// </summary>
        public bool JustifiedTasksIntroVisible
        {
            get { return (bool)GetValue(JustifiedTasksIntroVisibleProperty); }
            set { SetValue(JustifiedTasksIntroVisibleProperty, value); }
        }

        /// <summary>
        /// Gets or sets the RemoveReportItemVisible property.  This dependency property 
        /// indicates whether to RemoveReportItemVisible Visible
        /// </summary>
        public bool RemoveReportItemVisible
        {
            get { return (bool)GetValue(RemoveReportItemVisibleProperty); }
            set { SetValue(RemoveReportItemVisibleProperty, value); }
        }

        /// <summary>
        /// Gets or sets the CompleteVisible property.  This dependency property 
        /// indicates whether to CompleteVisible Visible
        /// </summary>
        public bool CompleteVisible
        {
            // Raised for GASPTrainingSteps.Complete and cleared, along with the rest, by
            // CloseTrainerWindow.
            get { return (bool)GetValue(CompleteVisibleProperty); }
            set { SetValue(CompleteVisibleProperty, value); }
        }
	        #endregion

        #endregion


        #region Commands

        /// <summary>
        /// Gets or sets the CloseTrainerCommand
        /// </summary>
        public ICommand CloseTrainerCommand { get; set; }

        /// <summary>
        /// Gets or sets the TrainingSteps
        /// </summary>
        public ICommand TrainingStepsCommand { get; set; }

        #endregion

        #region Events

        /// <summary>
        /// Raised only by RequestViewUpdate, with this view model as sender and EventArgs.Empty.
        /// Nothing in this class subscribes to it.
        /// </summary>
        public event EventHandler RequestUpdate;

        #endregion



        #region Methods

        /// <summary>
        /// Adds the Report item specified by the id to the collection of added criteria
        /// </summary>
        /// <param name="id">id of the criteria</param>
        public void AddItemCriteria(string id)
        {
            // Looks the ID up in AllItems, not in the report, so any criterion from the original
            // set can be added back, even after RemoveItem took it off. The object added is the
            // same instance held in AllItems. If IDs repeat, the first match wins.
            GASPReportItem item = AllItems.Where(p => p.ID == id).FirstOrDefault();

            // This adds the item without checking whether it is already present. AvailableCriteria
            // is recalculated afterwards, as in RemoveItem, so the added check is no longer offered.
            GASPResults.Add(item);

            // refreshes the view
            GASPResultsCollectionView.View.Refresh();

            // Rebuilds the pool so the added ID drops out of AvailableCriteria, keeping the rule
            // that an ID appears on the report or in the pool but not in both.
            UpdateAvailableReportItems();
        }

        /// <summary>
        /// Removes the item from the report with the specified id
        /// </summary>
        /// <param name="id"></param>
        public void RemoveItem(string id)
        {
            // Removes every entry with this ID, so if the same item was added twice, both copies
            // go. An ID that is not on the report removes nothing, but the view is still refreshed
            // and the pool rebuilt.
            GASPResults.RemoveAll(p => p.ID == id);

            // refreshes the view
            GASPResultsCollectionView.View.Refresh();

            // The removed ID is no longer in GASPResults, so the rebuilt pool offers it again as
            // long as AllItems contains it.
            UpdateAvailableReportItems();

        }


        /// <summary>
        /// Updates the available report items
        /// </summary>
        private void UpdateAvailableReportItems()
        {
            List<string> allResults = AllItems.Select(p => p.ID).ToList();
            // IDs currently on the report. Matching is by string equality, which is ordinal and
            // case-sensitive, so the same braced GUID written in a different letter case counts as
            // a different criterion.
            List<string> selectedResults = GASPResults.Select(p => p.ID).ToList();

            // Except yields the distinct IDs of AllItems that are not on the report. For example,
            // AllItems IDs A, B, C and report IDs A, C give availableIds [B]. If every item is on
            // the report, the result is empty.
            List<string> availableIds = AllItems.Select(p => p.ID).Except(selectedResults).ToList();

            // Filtering AllItems instead of using availableIds turns the IDs back into item
            // objects and keeps the AllItems order. With [B] the new Source is a list holding only
            // item B. Report IDs that are absent from AllItems have no effect on the pool.
            AvailableCriteria.Source = AllItems.Where(p => availableIds.Contains(p.ID)).ToList();
            
            // refreshes the view
            AvailableCriteria.View.Refresh();
        }

        /// <summary>
        /// Hands the current report list, with every add and remove applied, to the item manager.
        /// Neither AvailableCriteria nor AllItems is passed, since both can be rebuilt from the
        /// report and the original set.
        /// </summary>
        public void SaveVisibleReportItems()
        {
            itemManager.SaveReportItems(GASPResults);
        }

        /// <summary>
        /// Closes the trainer window
        /// </summary>
        public void CloseTrainerWindow()
        {
            // Clears the step flags but leaves CurrentTrainingStep at its last value. Assigning
            // that same step again later still runs the setter and restores the step's flag.
            ClearTrainingStepVisibility();

            // This is the only assignment to TrainingMode in this class. Nothing here turns it
            // back on.
            this.TrainingMode = false;
        }

        /// <summary>
        /// Requests that the view updates the collectionviewsource
        /// </summary>
        public void RequestViewUpdate()
        {
            // The delegate is copied to a local before the null check, so a handler removed on
            // another thread between the check and the call cannot leave a null to invoke. With no
            // subscribers the method does nothing.
            EventHandler handler = RequestUpdate;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }

        }

        /// <summary>
        /// Replaces the report with the manager's saved list when it has one. AllItems is not
        /// reloaded, so criteria missing from the saved list become available. Saved items whose
        /// IDs are not in AllItems stay on the report but never show up in the pool.
        /// </summary>
        public void LoadVisibleReportItems()
        {
            List<GASPReportItem> items = itemManager.LoadReportItems();

            // if we don't have any items, then don't do anything
            if (items == null || items.Count == 0)
                return;

            // Goes through the dependency property setter, so bindings on GASPResults pick up the
            // new list instance.
            GASPResults = items;

            // Needed because the CollectionViewSource still points at the list it was given
            // earlier. Without this line the grid would keep showing the generated items instead
            // of the loaded ones.
            GASPResultsCollectionView.Source = GASPResults;

            // refreshes the view
            GASPResultsCollectionView.View.Refresh();

            // sets available report items to everything besides the GASP Results
            UpdateAvailableReportItems();
        }


        #endregion

        /// <summary>
        /// Master list of every criterion. InitializeAvailableReportItems captures it once from the
        /// initial GASPResults, and nothing here changes it afterwards. AddItemCriteria takes items
        /// from it, and UpdateAvailableReportItems subtracts the report from it.
        /// </summary>
        private List<GASPReportItem> AllItems;


        #region Helpers

        /// <summary>
        /// Fills GASPResults with a fixed set of criteria in the Valid and Effective categories.
        /// Each item gets its RenderedScore from RandomRenderedScore, so scores differ on every
        /// construction while texts, counts and IDs stay the same. Entries that leave out
        /// properties such as CoachData, Threshold or ResultTaskCount keep whatever defaults
        /// GASPReportItem gives them.
        /// </summary>
        private void GenerateFakeData()
        {

            // Assigned through the dependency property setter before any items exist. Each Add
            // below then changes that same list instance in place.
            GASPResults = new List<GASPReportItem>();


            // SortOrder is stored, but neither CollectionViewSource has sort descriptions, so the
            // order within each group follows the order of these Add calls.
            GASPResults.Add(new GASPReportItem { Category = "Valid", CoachData = "High duration means you have tasks that are taking too long.  Break them up ...", Criteria = "Tasks with High Duration", ResultTaskCount = 10, ResultString = "3%", SubCategory = "Complete", Threshold = "10%-20%", ID = "{4158DF27-E639-48EE-8D97-A6D268F41A81}", SortOrder = 1, ThresholdDescription = "Lower is better, click here to change.", JustifiedTaskCount = 1, RenderedScore = RandomRenderedScore() });

            GASPResults.Add(new GASPReportItem { Category = "Valid", CoachData = "If there are gaps in the statement of work (SOW), you might have missing data.", Criteria = "Gaps in SOW", ResultTaskCount = 0, SubCategory = "Complete", ResultString = "0%", Threshold = "0%-1%", ID = "{06631CF1-7A45-4724-BBF9-4D0D62FF585F}", SortOrder = 2, ThresholdDescription = "Lower is better, click here to change.", JustifiedTaskCount = 0, RenderedScore = RandomRenderedScore() });

            GASPResults.Add(new GASPReportItem { Category = "Valid", CoachData = "If there are gaps in the IMP, you might have missing data.", Criteria = "Gaps in IMP", ResultTaskCount = 2, ResultString = "1%", SubCategory = "Complete", Threshold = "2%-10%", ID = "{567F7C1A-06EF-4815-940C-D6F8D7D635DB}", SortOrder = 3, ThresholdDescription = "Lower is better, click here to change.", JustifiedTaskCount = 0, RenderedScore = RandomRenderedScore() });

            GASPResults.Add(new GASPReportItem { Category = "Valid", CoachData = "If there are statement of work (SOW) codes, you might have questionable data.", Criteria = "Missing SOW Codes", ResultTaskCount = 0, SubCategory = "Complete", ResultString = "0%", Threshold = "0%-1%", ID = "{319D6B1C-FC22-4A4B-B592-3ECA449C4144}", SortOrder = 4, ThresholdDescription = "Lower is better, click here to change.", JustifiedTaskCount = 0, RenderedScore = RandomRenderedScore() });

            GASPResults.Add(new GASPReportItem { Category = "Valid", CoachData = "If there are IMP codes, you might have questionable data.", Criteria = "Missing IMP Codes", ResultTaskCount = 20, SubCategory = "Complete", ResultString = "10%", Threshold = "0%-1%", ID = "{92E6009F-9ECB-4700-B690-DE948A95031F}", SortOrder = 5, ThresholdDescription = "Lower is better, click here to change.", JustifiedTaskCount = 0, RenderedScore = RandomRenderedScore() });

            GASPResults.Add(new GASPReportItem { Category = "Valid", CoachData = "I have no idea what this means.  You need a better coach.", Criteria = "Planning Packages Within One Accounting Period", ResultTaskCount = 30, SubCategory = "Complete", ResultString = "2%", Threshold = "2%-5%", ID = "{2BCC87CC-1866-492F-8660-500E22380FE9}", SortOrder = 6, ThresholdDescription = "Lower is better, click here to change.", JustifiedTaskCount = 0, RenderedScore = RandomRenderedScore() });

            GASPResults.Add(new GASPReportItem { Category = "Valid", CoachData = "Almost every task should have a successor, with a few exceptions like the end of project milestone.", Criteria = "Missing Successors", ResultTaskCount = 60, SubCategory = "Traceable", ResultString = "4%", Threshold = "1%-2%", ID = "{841834B6-878D-406A-9E38-B907FBF0DA16}", SortOrder = 7, ThresholdDescription = "Lower is better, click here to change.", JustifiedTaskCount = 0, RenderedScore = RandomRenderedScore() });

            GASPResults.Add(new GASPReportItem { Category = "Valid", CoachData = "All tasks should have a predecessor, with a few exceptions like starting milestones.", Criteria = "Missing Predecessors", ResultTaskCount = 50, SubCategory = "Traceable", ResultString = "3.8%", Threshold = "1%-2%", ID = "{27159163-BF60-4B41-9861-84C4BE326641}", SortOrder = 8, ThresholdDescription = "Lower is better, click here to change.", JustifiedTaskCount = 0, RenderedScore = RandomRenderedScore() });

            GASPResults.Add(new GASPReportItem { Category = "Valid", CoachData = "Discovers tasks that are missing links to its start or finish points.  These tasks can change duration without a detectable impact to the schedule.", Criteria = "Dangling Activities", ResultTaskCount = 10, SubCategory = "Traceable", ResultString = "1%", Threshold = "0%-5%", ID = "{1300EBE0-D046-409A-8B42-0A34BA6901CB}", SortOrder = 9, ThresholdDescription = "Lower is better, click here to change.", JustifiedTaskCount = 0, RenderedScore = RandomRenderedScore() });

            GASPResults.Add(new GASPReportItem { Category = "Valid", CoachData = "Determines tasks that have begun when their predecessors or successors are not 100% complete.", Criteria = "Out of Sequence Tasks", ResultTaskCount = 45, SubCategory = "Traceable", ResultString = "3%", Threshold = "0%-5%", ID = "{3F38CE70-CE40-499D-AA1C-1139138C11A0}", SortOrder = 10, ThresholdDescription = "Lower is better, click here to change.", JustifiedTaskCount = 0, RenderedScore = RandomRenderedScore() });

            
            // Carries only category, criteria, ID, threshold description and score, so its other
            // properties keep their defaults. By list position it sits in Valid, Traceable just
            // ahead of the four relationship-type entries that follow.
            GASPResults.Add(new GASPReportItem{ Category = "Valid", Criteria = "Relationship Types", SubCategory = "Traceable", ID = "{D8B61B1D-0933-4183-B64F-18441B2013CE}", SortOrder = 1, ThresholdDescription = "Lower is better, click here to change.", RenderedScore = RandomRenderedScore() });

            GASPResults.Add(new GASPReportItem { Category = "Valid", CoachData = "The number of Finish To Start (FS) relationships that exist in this schedule.", Criteria = "Finish-to-Start (FS)", ResultTaskCount = 1002, SubCategory = "Traceable", ResultString = "98%", Threshold = "90-100%", ID = "{69107198-597D-4BCA-B961-469C16DC4429}", SortOrder = 11, ThresholdDescription = "Higher is better, click here to change.", JustifiedTaskCount = 0, RenderedScore = RandomRenderedScore() });

            GASPResults.Add(new GASPReportItem { Category = "Valid", CoachData = "The number of Start To Start (SS) relationships that exist in this schedule.", Criteria = "Start-to-Start (SS)", ResultTaskCount = 13, SubCategory = "Traceable", ResultString = "1%", Threshold = "0%-10%", ID = "{B85E44E7-D48E-40CA-A406-504F790DACDC}", SortOrder = 12, ThresholdDescription = "Lower is better, click here to change.", JustifiedTaskCount = 0, RenderedScore = RandomRenderedScore() });

            GASPResults.Add(new GASPReportItem { Category = "Valid", CoachData = "The number of Finish To Finish (FF) relationships that exist in this schedule.", Criteria = "Finish-to-Finish (FF)", ResultTaskCount = 11, SubCategory = "Traceable", ResultString = "1%", Threshold = "0%-10%", ID = "{27EB22E0-07EC-4FE7-9179-C1C1C038B78E}", SortOrder = 13, ThresholdDescription = "Lower is better, click here to change.", JustifiedTaskCount = 0, RenderedScore = RandomRenderedScore() });

            GASPResults.Add(new GASPReportItem { Category = "Valid", CoachData = "The number of Start to Finish (SF) relationships that exist in this schedule.", Criteria = "Start-to-Finish(SF)", ResultTaskCount = 0, SubCategory = "Traceable", ResultString = "0%", Threshold = "0%-10%", ID = "{025570CD-EA32-474A-AAE6-584127202C6E}", SortOrder = 14, ThresholdDescription = "Lower is better, click here to change.", JustifiedTaskCount = 0, RenderedScore = RandomRenderedScore() });

            // ResultString holds a sentence rather than a percentage here. The view model passes
            // ResultString through unchanged, so the grid shows whatever text is stored.
            GASPResults.Add(new GASPReportItem { Category = "Valid", CoachData = "Looks at each summary task and makes sure that the next level tasks all roll up.  A vertical traceability violation occurs when a start date occurs before its immediate parent.", Criteria = "Vertical Schedule Integration Violations", ResultTaskCount = 0, SubCategory = "Traceable", ResultString = "7 schedules were combined and a single WBS hierarchy was created based on the WBS code of all of the files.", Threshold = "3%-5%", ID = "{E614A027-266C-411F-8F10-E253E6DFB088}", SortOrder = 15, ThresholdDescription = "Lower is better, click here to change.", JustifiedTaskCount = 0, RenderedScore = RandomRenderedScore() });

            
            // These two Transparent entries leave ResultString empty and rely on ResultTaskCount
            // and Threshold.
            GASPResults.Add(new GASPReportItem { Category = "Valid", Criteria = "Tasks with Leads (Negative Lag)", ResultTaskCount = 50, SubCategory = "Transparent", ResultString = "", Threshold = "0%-15%", CoachData = "Having leads (negative lag) in a schedule makes it harder to analyze the critical path, distorts the total float in a schedule, and may cause resource conflicts. For these reasons, using leads in a schedule is not encouraged and the goal is 0%.", ID = "{48250B6A-DDFC-4DB3-BA89-B32159FB9BA0}", SortOrder = 16, ThresholdDescription = "Lower is better, click here to change.", JustifiedTaskCount = 0, RenderedScore = RandomRenderedScore() });

            GASPResults.Add(new GASPReportItem { Category = "Valid", Criteria = "Tasks with Lags", ResultTaskCount = 30, SubCategory = "Transparent", ResultString = "", Threshold = "0%-1%", CoachData = "Having leads (negative lag) in a schedule makes it harder to analyze the critical path, distorts the total float in a schedule, and may cause resource conflicts. For these reasons, using leads in a schedule is not encouraged and the goal is 0%.", ID = "{9FC2C92E-551A-4764-A6F2-E17DFF9E04C5}", SortOrder = 17, ThresholdDescription = "Lower is better, click here to change.", JustifiedTaskCount = 0, RenderedScore = RandomRenderedScore() });

            
            // Like the Relationship Types entry, this one has no counts, coach text or threshold,
            // and by position it leads the Statused entries below it.
            GASPResults.Add(new GASPReportItem{ Category = "Valid", Criteria = "Invalid Dates", SubCategory = "Statused", ID = "{F9FD4634-48FD-4BBA-BFA3-53E2D83BD45E}", SortOrder = 18, ThresholdDescription = "Lower is better, click here to change.", JustifiedTaskCount = 0, RenderedScore = RandomRenderedScore() });

            GASPResults.Add(new GASPReportItem { Category = "Valid", CoachData = "Tasks that haven't yet started should not have projected start or finish dates before the status date.  If they do, we know already that they're wrong.  For the same reason, there should not be any actual start dates after the status date. The goal for both metrics is 0%.", Criteria = "Invalid Forecast Dates", ResultTaskCount = 5, SubCategory = "Statused", ResultString = "", Threshold = "0%-5%", ID = "{0B5EE365-3A55-4FBD-AE69-134A5DF063A6}", SortOrder = 19, ThresholdDescription = "Lower is better, click here to change.", JustifiedTaskCount = 0, RenderedScore = RandomRenderedScore() });

            GASPResults.Add(new GASPReportItem { Category = "Valid", CoachData = "Tasks that haven't yet started should not have projected start or finish dates before the status date.  If they do, we know already that they're wrong.  For the same reason, there should not be any actual start dates after the status date. The goal for both metrics is 0%.", Criteria = "Invalid Actual Dates", ResultTaskCount = 7, SubCategory = "Statused", ResultString = "", Threshold = "0%-5%", ID = "{7A5E1C14-1CBB-4C2B-BB3B-03FD3EBC7B52}", SortOrder = 20, ThresholdDescription = "Lower is better, click here to change.", JustifiedTaskCount = 0, RenderedScore = RandomRenderedScore() });

            GASPResults.Add(new GASPReportItem { Category = "Valid", CoachData = "Missed tasks are indicated with a Finish Variance greater than 0.  If more than 5% of tasks were missed, the schedule is not adequately meeting the baseline plan.", Criteria = "Missed Tasks", ResultTaskCount = 30, SubCategory = "Statused", ResultString = "", Threshold = "0%-5%", ID = "{896D1CAA-E6A2-4282-8ADD-54F7EB330035}", SortOrder = 21, ThresholdDescription = "Lower is better, click here to change.", JustifiedTaskCount = 0, RenderedScore = RandomRenderedScore() });

            
            GASPResults.Add(new GASPReportItem { Category = "Valid", CoachData = "Without a status date, it isn't known whether the status information in the file is up to date.", Criteria = "Missing Status Date (period)", ResultTaskCount = 0, SubCategory = "Statused", ResultString = "Status Date is missing.", Threshold = "0%-5%", ID = "{AB550DF1-7A93-412A-8B8B-2CDFEEDFA2C7}", SortOrder = 22, ThresholdDescription = "Lower is better, click here to change.", JustifiedTaskCount = 0, RenderedScore = RandomRenderedScore() });

            GASPResults.Add(new GASPReportItem { Category = "Valid", CoachData = "This criteria is one way to quickly check how a project is performing. It counts the tasks that have finished (based on the Actual Finish value) and the tasks that were supposed to be finished (based on the Baseline Finish value). By dividing the finished tasks by the tasks that were supposed to be finished, you get a crude but helpful assessment of the \"on time\" completion rate of tasks.", Criteria = "Baseline Execution Index", ResultTaskCount = 0, SubCategory = "Statused", ResultString = "0.91", Threshold = "0%-1%", ID = "{F5E5AA0F-2C09-483F-BF7F-97D005E477BF}", SortOrder = 23, ThresholdDescription = "Lower is better, click here to change.", JustifiedTaskCount = 0, RenderedScore = RandomRenderedScore() });

            
            GASPResults.Add(new GASPReportItem { Category = "Valid", CoachData = "If more than 5% of tasks have float higher than 44 working days, the network might not have the proper logic.", Criteria = "High Float", ResultTaskCount = 10, SubCategory = "Predictive", ResultString = "1.2%", Threshold = "0%-5%", ID = "{87D21CD8-AB6C-4ED1-8894-FF4804DCF7C5}", SortOrder = 24, ThresholdDescription = "Lower is better, click here to change.", JustifiedTaskCount = 0, RenderedScore = RandomRenderedScore() });

            GASPResults.Add(new GASPReportItem { Category = "Valid", CoachData = "If more than 5% of tasks have negative float, the network might not have the proper logic.", Criteria = "Negative Float", ResultTaskCount = 20, SubCategory = "Predictive", ResultString = "2.4%", Threshold = "0%-5%", ID = "{E2A7A49F-054A-4CA3-9FEB-8D8A8A213A27}", SortOrder = 25, ThresholdDescription = "Lower is better, click here to change.", JustifiedTaskCount = 0, RenderedScore = RandomRenderedScore() });

            GASPResults.Add(new GASPReportItem { Category = "Valid", CoachData = "No idea", Criteria = "Critical Path Push Test", ResultTaskCount = 0, SubCategory = "Predictive", ResultString = "??", Threshold = "1%-5%", ID = "{D5B2FA00-F86F-45B9-84A4-778C3581423A}", SortOrder = 26, ThresholdDescription = "Lower is better, click here to change.", JustifiedTaskCount = 0, RenderedScore = RandomRenderedScore() });

            GASPResults.Add(new GASPReportItem { Category = "Valid", CoachData = "The CPLI gives you an indicator on the likelihood of completing the schedule on time.  It is the critical path length plus the float divided by the critical path length.  The goal is to have a CPLI of 0.95 or greater.", Criteria = "Critical Path Length Index (CPLI)", ResultTaskCount = 0, SubCategory = "Predictive", ResultString = "", Threshold = "NA", ID = "{E3231398-FD22-4393-ADB3-C747C5143834}", SortOrder = 27, ThresholdDescription = "Lower is better, click here to change.", JustifiedTaskCount = 0, RenderedScore = RandomRenderedScore() });

            
            // From here on Category is Effective, so these entries form a second top-level group,
            // split into Usable and Resourced subgroups.
            GASPResults.Add(new GASPReportItem { Category = "Effective", CoachData = "Constraints that limit the finish of an activity.", Criteria = "Hard Constraints", ResultTaskCount = 0, SubCategory = "Usable", ResultString = "", Threshold = "0%-20%", ID = "{0F63C0B7-2625-40EC-9077-43B7B2D6DD74}", SortOrder = 28, ThresholdDescription = "Lower is better, click here to change.", JustifiedTaskCount = 0, RenderedScore = RandomRenderedScore() });

            GASPResults.Add(new GASPReportItem { Category = "Effective", CoachData = "Specifies that a task must finish on a set date.", Criteria = "Must Finish On", ResultTaskCount = 16, SubCategory = "Usable", ResultString = "", Threshold = "0%-20%", ID = "{8E25A293-B1EC-4A2C-B20A-25C641B86E3B}", SortOrder = 29, ThresholdDescription = "Lower is better, click here to change.", JustifiedTaskCount = 0, RenderedScore = RandomRenderedScore() });

            GASPResults.Add(new GASPReportItem { Category = "Effective", CoachData = "Specifies that a task must finish no later than a set date.", Criteria = "Finish No Later Than", ResultTaskCount = 1, SubCategory = "Usable", ResultString = "1%", Threshold = "0%-20%", ID = "{CBE03FBD-4896-46F8-8808-A19B68D7D0F5}", SortOrder = 30, ThresholdDescription = "Lower is better, click here to change.", JustifiedTaskCount = 0, RenderedScore = RandomRenderedScore() });

            GASPResults.Add(new GASPReportItem { Category = "Effective", CoachData = "Constraints that limit the start of an activity.", Criteria = "Soft Constraints", ResultTaskCount = 0, SubCategory = "Usable", ResultString = "1%", Threshold = "2%-5%", ID = "{D215BB05-11E3-4289-ABBF-0DDC17466508}", SortOrder = 31, ThresholdDescription = "Lower is better, click here to change.", JustifiedTaskCount = 0, RenderedScore = RandomRenderedScore() });

            GASPResults.Add(new GASPReportItem { Category = "Effective", CoachData = "Specifies that a task must start on a set date.", Criteria = "Must Start On", ResultTaskCount = 4, SubCategory = "Usable", ResultString = "2%", Threshold = "1%-10%", ID = "{485A33C7-396A-4E02-B94E-A9A2EDB34419}", SortOrder = 32, ThresholdDescription = "Lower is better, click here to change.", JustifiedTaskCount = 0, RenderedScore = RandomRenderedScore() });

            GASPResults.Add(new GASPReportItem { Category = "Effective", CoachData = "Specifies that a task must start no later than a set date.", Criteria = "Start No Later Than", ResultTaskCount = 1, SubCategory = "Usable", ResultString = "1.5%", Threshold = "0%-4%", ID = "{A8B74FBD-5EAB-4AA1-AFFA-0A550441111F}", SortOrder = 33, ThresholdDescription = "Lower is better, click here to change.", JustifiedTaskCount = 0, RenderedScore = RandomRenderedScore() });

            GASPResults.Add(new GASPReportItem { Category = "Effective", CoachData = "A resource loaded project schedule should have resources assigned to all discrete tasks and should not have resources assigned to summary tasks. Resource planning requires that all discrete tasks be resource loaded in order to analyze and identify resource constraints or overloaded resources.", Criteria = "Tasks without Assigned Resources", ResultTaskCount = 44, SubCategory = "Resourced", ResultString = "3.3%", Threshold = "5%-10%", ID = "{0D2BB6FC-8486-40EB-A5A2-504CD58E810C}", SortOrder = 34, ThresholdDescription = "Lower is better, click here to change.", JustifiedTaskCount = 0, RenderedScore = RandomRenderedScore() });

            GASPResults.Add(new GASPReportItem { Category = "Effective", CoachData = "Resource planning requires that all discrete tasks be resource loaded in order to analyze and identify resource constraints or overloaded resources.  If a task contains a resource that is beyond the available limits", Criteria = "Over allocated Resources", ResultTaskCount = 4, SubCategory = "Resourced", ResultString = "0.3%", Threshold = "0%-5%", ID = "{93D14EA7-91D1-466D-BBDF-E63F44880660}", SortOrder = 35, ThresholdDescription = "Lower is better, click here to change.", JustifiedTaskCount = 0, RenderedScore = RandomRenderedScore() });
        }

        /// <summary>
        /// Must run after GASPResults exists and before UpdateAvailableReportItems or
        /// LoadVisibleReportItems, both of which dereference AllItems and the CollectionViewSource
        /// objects created here.
        /// </summary>
        private void InitializeAvailableReportItems()
        {
            AllItems = new List<GASPReportItem>();
           

            // AddRange copies references, so AllItems and GASPResults share the same item objects
            // but are separate lists. Later adds and removes on GASPResults do not change
            // AllItems.
            AllItems.AddRange(GASPResults);
            
            GASPResultsCollectionView = new CollectionViewSource();
            GASPResultsCollectionView.Source = GASPResults;
            // Two group descriptions give nested grouping: first by Category, then by SubCategory
            // inside it. For example, Valid contains Complete, Traceable, Transparent, Statused
            // and Predictive.
            GASPResultsCollectionView.GroupDescriptions.Add(new PropertyGroupDescription("Category"));
            GASPResultsCollectionView.GroupDescriptions.Add(new PropertyGroupDescription("SubCategory"));
            
            // Gets the same nested grouping but no Source here. UpdateAvailableReportItems
            // supplies one before it refreshes this view.
            AvailableCriteria = new CollectionViewSource();
            AvailableCriteria.GroupDescriptions.Add(new PropertyGroupDescription("Category"));
            AvailableCriteria.GroupDescriptions.Add(new PropertyGroupDescription("SubCategory"));

        }

        /// <summary>
        /// Builds one score per generated item, with a random percent and a randomly chosen grading
        /// style, and renders it against fixed criteria settings. The result is assigned to the
        /// item's RenderedScore in GenerateFakeData.
        /// </summary>
        private RenderedScore RandomRenderedScore()
        {
            Score score = new Score();
            Criteria criteria = new Criteria();
            
            // set display properties
            criteria.Grading = SPAInternal.RandomHelper.RandomBool() == true ? GradingType.Colored : GradingType.MultiColored;
            // Three score colours with PercentPass scoring. The grading style on the line above is
            // a coin flip between Colored and MultiColored, so items differ in appearance as well
            // as in value.
            criteria.ScoreColorCount = 3;
            criteria.ScoreType = ScoreType.PercentPass;
            
            // sets score values
            score.Percent = SPAInternal.RandomHelper.RandomNumber(0, 100);
            // Raw mirrors Percent, and PrerequisitesSatisfied is true for every generated score.
            score.Raw = score.Percent;
            score.PrerequisitesSatisfied = true;

            // sets criteria threshold values

            criteria.LeftValue = 25;
            // Both threshold values are fixed, so only the percent and the grading style vary from
            // one generated item to the next.
            criteria.MiddleValue = 75;

            // Renders score with criteria
            RenderedScore rs = RenderedScore.FromScoreAndCriteria(score, criteria, 1, null, true    );
            // Set on the returned object after rendering, so every generated score has its colour
            // gauge display turned on whatever the factory chose.
            rs.DisplayColorGauge = true;

            return rs;
        }


        #endregion
    }
}
