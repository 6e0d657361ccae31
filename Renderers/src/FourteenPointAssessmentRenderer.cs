using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using SPACommon;
using SPACommon.Enums;
using SPACommon.Extensions;
using SPACommon.Objects;
using SPAInternal;
using Renderers.ViewModel;

using CD = System.ComponentModel;


namespace Renderers
{
    public partial class FourteenPointAssessmentRenderer : UserControl, IOutputRenderer
    {
        #region fields
        
        private Dictionary<string, FourteenPointAssessmentViewModel> viewModels;
        private OutputRequestDelegate outputRequest;
        private string lastError;
        private List<OutputDefinition> finalOutputs;
        FourteenPointAssessmentViewModel currentViewModel;
        #endregion

        #region Constructor
       
        public FourteenPointAssessmentRenderer()
        {
            // A new value is generated for each instance, so two renderer controls never share a
            // Uid.
            Uid = System.Guid.NewGuid().ToString(); // not needed but could be used later to customize the user control to this instance of them.
            InitializeComponent();
        }
        #endregion

        public event OutputRequestDelegate OutputRequest
        {
            add
            {
                // Lock-free subscribe: delegates are immutable, so Combine builds a new list, and
                // CompareExchange stores it only if outputRequest still holds the value read. If
                // another thread changed outputRequest in between, the loop retries with the newer
                // value, so no handler is lost.
                OutputRequestDelegate current = outputRequest;
                OutputRequestDelegate previous;
                do
                {
                    previous = current;
                    OutputRequestDelegate combined = (OutputRequestDelegate)System.Delegate.Combine((System.Delegate)previous, (System.Delegate)value);
                    current = System.Threading.Interlocked.CompareExchange(ref outputRequest, combined, previous);
                } while (!ReferenceEquals(current, previous));
            }
            remove
            {
                // Same retry loop as add. Removing a handler that is not subscribed leaves the
                // list unchanged.
                OutputRequestDelegate current = outputRequest;
                OutputRequestDelegate previous;
                do
                {
                    previous = current;
                    OutputRequestDelegate reduced = (OutputRequestDelegate)System.Delegate.Remove((System.Delegate)previous, (System.Delegate)value);
                    current = System.Threading.Interlocked.CompareExchange(ref outputRequest, reduced, previous);
                } while (!ReferenceEquals(current, previous));
            }
        }
        
        #region Properties
        public string LastError
        {
            get { return lastError; }
        }

        // The Image shown when a Canned Report Type is using this renderer, it's the default renderer for a report type.
        public string ImageFileName
        {
            get { return "Office-64.png"; }
        }

        // The image shown when allowing the user to select custom renderers
        public string SmallImageFileName
        {
            get { return "scorecard.png"; }
        }

        // The name of the renderer
        public string RendererName
        {
            get { return "14 Point Assessment"; }
        }

        // The author of this renderer.  Useful when putting out renderers to the public.
        public string Author
        {
            get { return Globals.Author; }
        }

        // the company this renderer is for.  Useful when putting out renderers to the public. Also useful if adding renderers to spaTools, so the company of your renderer can be seen.
        public string Company
        {
            get { return Globals.Author; }
        }

        // the version of this renderer.  Useful for tracking it's progress and knowing if the client tool is using the latest version.
        public string Version
        {
            get { return Globals.Version; }
        }

        // Does this renderer render and output a Word/PowerPoint/Excel/etc. doc, or does it always render to screen
        public bool RequiresOutput
        {
            // The output is only ever shown on screen, so the client never asks for a file.
            get { return false; }
        }

        // Does renderer support programatic copy of it's output
        public bool CanCopy
        {
            get { return false; }
        }

        // Does renderer support programatic print of it's output
        public bool CanPrint
        {
            get { return false; }
        }

        // unique id within the renderer, string.Empty is OK if only one output is generated.
        public string Id
        {
            // Fixed identifier string for this renderer's output. It must stay constant between
            // runs.
            get { return "{53702BA8-19A4-4914-B06B-ADCB7F8D97C0}"; }
        }

        /// <summary>
        /// Gets the list of generated output object defintions that can be rendered in this renderer.
        /// </summary>
        /// <value>The final outputs.</value>
        public List<OutputDefinition> FinalOutputs
        {
            // Created on first access, so callers never receive null.
            get
            {
                if (finalOutputs == null)
                {
                    finalOutputs = new List<OutputDefinition>();
                }

                return finalOutputs;
            }
        }

        #endregion Properties

        /// <summary>
        /// Asks the renderer to copy its content
        /// </summary>
        public void DoCopy()
        {
            
        }

        /// <summary>
        /// Asks the renderer to print its content
        /// </summary>
        public void DoPrint()
        {
            
        }

        #region Custom Settings and Renderers list
        /// <summary>
        /// Does this renderer have any custom settings it needs to read?  This method is only called once, when the app starts.  The client tool expects that the renderer already knows if there are custom settings or not, most likely set in Initialize(Dictionary<string, string> settings).  This setting is cached and used for all future requests.
        /// </summary>
        /// <value><c>true</c> if this instance has custom settings; otherwise, <c>false</c>.</value>
        public bool HasCustomSettings
        {
            get { return false; }
        }

        /// <summary>
        /// Shows the custom settings form.  Asks the renderer to show the custom settings form if it has them.  Each renderer is unique so we post the custom settings in a dictionary as strings.  The client tool will pass back in the settings when it asks you to show the settings form.  In addition to passing back the settings, settings can be passed back.
        /// </summary>
        /// <returns><c>true</c> if the screen returned OK to save the settings and the client tool should resave the settings after closing this window; otherwise, <c>false</c>.</returns>
        public bool ShowCustomSettingsForm(ref Dictionary<string, string> settings)
        {
            return false;
        }
        #endregion Custom Settings and Renderers list

        #region default settings in spaReportsDefaults.xml
        /// <summary>
        /// Does this renderer support default settings that might be present in the spaReportsDefault.xml file?  The spaReportsDefaults.xml file allow admins to customize what renderer a specific report type uses, the site, etc.  This setting is cached, though, and only read in once at app startup.  This is also an optional setting in the file.  If it's optional and not present, the client tool will ask the renderer what the default settings are via GetDefaultSettings.
        /// </summary>
        /// <value><c>true</c> if this instance has default settings otherwise, <c>false</c>.</value>
        public bool HasDefaultSettings
        {
            get { return false; }
        }

        /// <summary>
        /// Gets the default settings for this renderer if any.  These are determined at that administrator level.  The only report type that uses this currently is the Information Exchange, but spaTools 2014 will allow administrators to set these on a per renderer basis.  Just as if you were to ShowCustomSettingsForm, the renderer is given a key/value dictionary of the items it has set into the dictionary.  These settings, unlike the settings passed into HasCustomSettings/ShowCustomSettingsForm, can not be adjusted by the user.  If set the user will see it as readonly text.
        /// </summary>
        /// <param name="reportTypeId">Which report type to get the settings for</param>
        /// <returns>dictionary&lt;System.String, System.String&gt;.</returns>
        public Dictionary<string, string> GetDefaultSettings(string reportTypeId)
        {
            // Returns null, consistent with HasDefaultSettings being false.
            return null;
        }

        /// <summary>
        /// Passes this renderer the custom settings if any.  Also restores any information that might have been saved/exited on the last run through.  Sections of the screen like labels, labels on controls, etc. should be set in this method.  It's only called once when the app starts up so it's a good time to do your initial setup.
        /// </summary>
        /// <param name="settings">The settings.</param>
        /// <returns><c>true</c>Successful false error.</returns>
        public bool Initialize(Dictionary<string, string> settings)
        {

            // Settings are ignored. Returning true reports a successful start-up.
            return true;
        }
        #endregion default settings



        /// <summary>
        /// Render (create) the outputs to a display if there are any.  The client tool will ask the renderer via HasOutputDisplay to see if there is an output to display.  If there is, you will be required to provide a DoOutputDisplay method. 
        /// </summary>
        /// <param name="reportOutput">The report output.</param>
        /// <param name="finalOutputInformation">To save the report to disk we need to know the folder/file name we should write it to, this is so those can be generated on the fly.</param>
        public bool RenderOutput(ReportOutput reportOutput, FinalReportOutputInformation finalOutputInformation)
        {
            // The lookup is rebuilt on every render. Each output is keyed by its Id so
            // DoOutputDisplay can find the project's view model.
            viewModels = new Dictionary<string, FourteenPointAssessmentViewModel>();
            // ToList takes a snapshot of the keys before the loop runs.
            foreach (ExtractedTaskInformation project in reportOutput.ExtractedTasksByProject.Keys.ToList())
            {
                OutputDefinition output = new OutputDefinition()
                    {
                        HasOutputFile = false,
                        DisplayName = project.ProjectItemData.Name,
                        HasOutputDisplay = true
                    };

                // Every project uses the same local assessment page. Only the view model bound to
                // it differs.
                string url = SPAInternal.Win32Helper.GetLocalPath("help\\tools\\14ptassessment\\default.htm");
                FourteenPointAssessmentViewModel viewModel = new FourteenPointAssessmentViewModel(project, reportOutput.ExtractedTasksByProject[project], url, reportOutput.IsJustificationEnabled);
                // Dictionary.Add throws if two outputs share an Id.
                this.viewModels.Add(output.Id, viewModel);

                this.FinalOutputs.Add(output);
                
            }
            
            return true;
        }

        /// <summary>
        /// Gets the Usercontrol (WPF control) for the selected output.
        /// </summary>
        /// <param name="outputDefinition">Which output to display.</param>
        /// <returns>Usercontrol that will be displayed to the user on the right of their screen.</returns>
        public System.Windows.Controls.UserControl DoOutputDisplay(OutputDefinition outputDefinition)
        {
            // Throws KeyNotFoundException for a definition that did not come from the most recent
            // RenderOutput.
            currentViewModel = viewModels[outputDefinition.Id];
            // The view model is refreshed before it becomes the DataContext, so the bindings pick
            // up its current state.
            currentViewModel.Refresh();
            this.DataContext = currentViewModel;
            // The same control instance is returned for every output. Only its DataContext changes
            // to show the chosen project.
            return this;
        }

        /// <summary>
        /// Only local .htm/.html pages and "data" links may reach the browser. Any other target is
        /// cancelled, so the user can never navigate away from the results page.
        /// </summary>
        private void WebBrowser_Navigating(object sender, System.Windows.Navigation.NavigatingCancelEventArgs NavArgs)
        {
            // A navigation with no Uri is let through unchanged.
            if (NavArgs.Uri == null)
            {
                NavArgs.Cancel = false;
                return;
            }

            string navigationDest = NavArgs.Uri.OriginalString;
            // This check also admits ".html", because that contains ".htm".
            if (!navigationDest.StartsWith("data") && !navigationDest.Contains(".html") && !navigationDest.Contains(".htm"))
            {
                NavArgs.Cancel = true;
                return;
            }

            // Allow the first file to display
            if (!navigationDest.StartsWith("data"))
            {
                NavArgs.Cancel = false;
                return;
            }

            //If we got to where we have a filter url then call Filter Results, viewmodel is setup to be smartly enough to know 
            // what page we're on it so we apply the filter correctly.
            if (currentViewModel != null)
            {
                this.Cursor = System.Windows.Input.Cursors.Wait;
                currentViewModel.FilterResultsInProvider(navigationDest);
                this.Cursor = System.Windows.Input.Cursors.Arrow;
            }

            NavArgs.Cancel = true;
        }

        /// <summary>
        /// Save (Writes) the specified output definition to disk.  Give the user a reasonable default and let them select wherever they want to output this item (CHM, HTML, RTF, PDF, XLS, XLSX, DOC, DOCX, XPS, PPT, PPTX, MPP, XML, etc.) pending the renderer supports it.
        /// </summary>
        /// <param name="outputDefinition">The output to write to disk.</param>
        /// <remarks>File Format independance is our goal here, you are not required to write the file/media to the disk.  If it can not be written to disk return false.
        /// </remarks>
        /// <returns><c>true</c> on success <c>false</c> otherwise.</returns>
        public bool DoOutputFile(OutputDefinition outputDefinition)
        {
            // File export is not offered, so every save request reports failure.
            return false;
        }


      
    }
}
