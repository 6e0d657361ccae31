/*
 * Implements a WPF output renderer that compares the schedules of exactly two projects.
 * RenderOutput must run first. It checks the project count, adds one display-only output
 * definition, builds the view model from both projects' extracted tasks and binds it as the
 * DataContext. DoOutputDisplay then refreshes that view model and returns the control itself.
 * Embedded web browser navigations whose address starts with "data" are cancelled and turned into
 * provider filter calls on the same view model.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SPACommon;
using SPACommon.Objects;
using System.Windows.Navigation;
using System.Windows.Input;

#endregion

namespace Renderers
{
    public partial class ScheduleCompareRenderer : UserControl, IOutputRenderer
    {

        /// <summary>
        /// Stays null until RenderOutput succeeds, which is why DoOutputDisplay and the navigation
        /// handler both check it before use.
        /// </summary>
        private ViewModel.ScheduleCompareViewModel viewModel;
        /// <summary>
        /// Backing field for the OutputRequest event, updated only through the compare-and-swap
        /// loops in its accessors.
        /// </summary>
        private OutputRequestDelegate outputRequestHandlers;
        /// <summary>
        /// Set only when RenderOutput rejects the project count, and never cleared afterwards.
        /// </summary>
        private string lastError;
        /// <summary>
        /// Created lazily by the FinalOutputs getter, so callers always see a list, never null.
        /// </summary>
        private List<OutputDefinition> finalOutputs;

        public ScheduleCompareRenderer()
        {
            // Each instance gets its own new GUID as its Uid before the XAML is loaded.
            this.Uid = System.Guid.NewGuid().ToString();
            InitializeComponent();
        }

        #region IOutputRenderer Members

        public event OutputRequestDelegate OutputRequest
        {
            add
            {
                OutputRequestDelegate outputRequestDelegate;
                OutputRequestDelegate currentHandlers = outputRequestHandlers;
                // Combines the handler with a snapshot of the field, then stores the result only
                // if the field still holds that snapshot; if another thread changed it in between,
                // the loop retries with the newer value so no handler is lost.
                do
                {
                    outputRequestDelegate = currentHandlers;
                    OutputRequestDelegate outputRequestDelegate1 =
                        (OutputRequestDelegate)Delegate.Combine(
                            outputRequestDelegate, value);
                    currentHandlers =
                        System.Threading.Interlocked.CompareExchange(ref outputRequestHandlers,
                                                                     outputRequestDelegate1,
                                                                     outputRequestDelegate);
                } while (currentHandlers != outputRequestDelegate);
            }
            remove
            {
                OutputRequestDelegate outputRequestDelegate;
                OutputRequestDelegate currentHandlers = outputRequestHandlers;
                // Same retry pattern as add, using Delegate.Remove; removing the last handler
                // leaves the field null.
                do
                {
                    outputRequestDelegate = currentHandlers;
                    OutputRequestDelegate outputRequestDelegate1 =
                        (OutputRequestDelegate)Delegate.Remove(
                            outputRequestDelegate, value);
                    currentHandlers =
                        System.Threading.Interlocked.CompareExchange(ref outputRequestHandlers,
                                                                     outputRequestDelegate1,
                                                                     outputRequestDelegate);
                } while (currentHandlers != outputRequestDelegate);
            }
        }

        public string LastError
        {
            get { return lastError; }
        }

        public string ImageFileName
        {
            get { return "Office-64.png"; }
        }

        public string SmallImageFileName
        {
            get { return "scorecard.png"; }
        }

        public string RendererName
        {
            get { return "Schedule Comparison"; }
        }

        public string Author
        {
            get { return Globals.Author; }
        }

        public string Company
        {
            get { return Globals.Author; }
        }

        public string Version
        {
            get { return Globals.Version; }
        }

        public bool RequiresOutput
        {
            get { return false; }
        }

        public bool CanCopy
        {
            get { return false; }
        }

        public bool CanPrint
        {
            get { return false; }
        }

        public string Id
        {
            // Please do not change this id, if you re-use this file
            get { return "{29E61E3C-7F8A-433A-BF45-15F36A4C5867}"; }
        }

        // returns a list of output definitions that will be shown in the output tree
        public List<OutputDefinition> FinalOutputs
        {
            get
            {
                // Because the list is kept across calls, each successful RenderOutput appends one
                // more definition to it.
                if (finalOutputs == null)
                {
                    finalOutputs = new List<OutputDefinition>();
                }

                return finalOutputs;
            }
        }

        public void DoCopy()
        {
        }

        public void DoPrint()
        {
        }

        public bool HasCustomSettings
        {
            get { return false; }
        }

        public bool ShowCustomSettingsForm(ref System.Collections.Generic.Dictionary<string,string> settings)
        {
            return false;
        }

        public bool HasDefaultSettings
        {
            get { return false; }
        }

        public System.Collections.Generic.Dictionary<string,string> GetDefaultSettings(string reportTypeId)
        {
            return null;
        }

        public bool Initialize(System.Collections.Generic.Dictionary<string,string> settings)
        {
            return true;
        }

        // this is the method that does all the heavy lifting for this report extension,
        // generating the report and getting it ready for the output request to be passed
        // into this extension's DoOutputDisplay method.
        public bool RenderOutput(ReportOutput reportOutput, FinalReportOutputInformation finalOutputInformation)
        {
            // Which project counts as first depends on the dictionary's key enumeration order.
            List<ExtractedTaskInformation> selectedProjects = reportOutput.ExtractedTasksByProject.Keys.ToList();

            // For example, one or three selected projects return false and leave the reason in
            // LastError.
            if (selectedProjects.Count != 2)
            {
                lastError = "Too many or too few projects selected for a Schedule Comparison report.  " +
                    "Exactly two projects must be selected.";
                return false;
            }

            // For projects named A and B, the output tree shows "A & B"; no file is produced.
            OutputDefinition of = new OutputDefinition
            {
                HasOutputFile = false,
                DisplayName = selectedProjects[0].ProjectItemData.Name + " & " + selectedProjects[1].ProjectItemData.Name,
                HasOutputDisplay = true
            };
            FinalOutputs.Add(of);
            
            string helpLocation = @"help\tools\scheduleCompare\default.htm";
            // Each project is passed along with its own task list, looked up by the same key, so
            // the pairs stay matched.
            this.viewModel = new Renderers.ViewModel.ScheduleCompareViewModel(selectedProjects[0],
                reportOutput.ExtractedTasksByProject[selectedProjects[0]],
                selectedProjects[1],
                reportOutput.ExtractedTasksByProject[selectedProjects[1]],
                helpLocation);

            // The XAML bindings read from this view model.
            this.DataContext = this.viewModel;

            return true;
        }

        // displays the report in the Web browser control embedded in our UserControl (this)
        public UserControl DoOutputDisplay(OutputDefinition outputDefinition)
        {
            // If RenderOutput never succeeded, the control is returned without a refresh.
            if (viewModel != null)
            {
                viewModel.Refresh();
            }
            return this;
        }

        /// <summary>
        /// To handle the FilterApply event we need to capture the Web browser's
        /// navigating event and pull off the hyperlink information.  The provider 
        /// id (the Name field) is separated out and the viewModel handles the filter apply.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WebBrowser_Navigating(object sender, NavigatingCancelEventArgs e)
        {
            // Navigations without a URI are allowed to proceed.
            if (e.Uri == null)
            {
                e.Cancel = false;
                return;
            }

            string s = e.Uri.OriginalString;
            // we're only interested in "data" scheme navigating events
            if (!s.StartsWith("data"))
                return;

            if (viewModel != null)
            {
                // The wait cursor covers the synchronous filter call and is restored once it
                // returns.
                this.Cursor = Cursors.Wait;
                // Everything after the first 29 characters is taken as the provider name, so the
                // string must be at least that long.
                string name = s.Substring(29);
                viewModel.FilterInProvider(name);
                this.Cursor = Cursors.Arrow;
            }

            // Cancelling keeps the browser on the current report, even when no view model exists.
            e.Cancel = true;
        }

        /// <summary>
        /// Always returns false, which matches the HasOutputFile = false setting on the definition
        /// that RenderOutput creates.
        /// </summary>
        public bool DoOutputFile(OutputDefinition outputDefinition)
        {
            return false;
        }

        #endregion
    }
}
