using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Linq;
using Renderers.ViewModel;
using SPACommon;
using SPACommon.Objects;
using System.Windows.Input;
using System.Windows.Navigation;

namespace Renderers
{
    /// <summary>
    /// This class provides the UI for the Longest Path tool.
    /// </summary>
    public partial class LongestPathRenderer : UserControl, IOutputRenderer
    {
        private Dictionary<string, LongestPathViewModel> viewModels;

        public LongestPathRenderer()
        {
            // Each instance gets its own Uid, unlike the fixed Id below, which is the same for
            // every instance.
            this.Uid = Guid.NewGuid().ToString();
            InitializeComponent();
        }

        public event OutputRequestDelegate OutputRequest;

        private string lastError = null;

        public string LastError
        {
            get
            {
                return lastError;
            }
        }

        /// <summary>
        /// Filename of large image.
        /// </summary>
        public string ImageFileName
        {
            get
            {
                return "Office-64.png";
            }
        }

        /// <summary>
        /// Filename of small image.
        /// </summary>
        public string SmallImageFileName
        {
            get
            {
                return "scorecard.png";
            }
        }

        /// <summary>
        /// User friendly name.
        /// </summary>
        public string RendererName
        {
            get
            {
                return "Longest Path";
            }
        }

        /// <summary>
        /// Author of renderer.
        /// </summary>
        public string Author
        {
            get
            {
                return Globals.Author;
            }
        }

        /// <summary>
        /// Company producing renderer.
        /// </summary>
        public string Company
        {
            get
            {
                return Globals.Author;
            }
        }

        /// <summary>
        /// Version of renderer.
        /// </summary>
        public string Version
        {
            get
            {
                return Globals.Version;
            }
        }

        /// <summary>
        /// True if this renderer requires an output, false otherwise.
        /// </summary>
        public bool RequiresOutput
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// True if copy is supported.
        /// </summary>
        public bool CanCopy
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// True if print is supported.
        /// </summary>
        public bool CanPrint
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Id for this renderer.
        /// </summary>
        public string Id
        {
            get
            {
                return "{B192AEDB-C648-4A19-A5BC-2D51E5CBE1A6}";
            }
        }

        private List<OutputDefinition> finalOutputs;
        /// <summary>
        /// Displayable outputs.
        /// </summary>
        public List<OutputDefinition> FinalOutputs
        {
            get
            {
                if (finalOutputs == null)
                {
                    finalOutputs = new List<OutputDefinition>();
                }
                return finalOutputs;
            }
        }

        /// <summary>
        /// Do the copy.
        /// </summary>
        public void DoCopy()
        {

        }

        /// <summary>
        /// Do the print.
        /// </summary>
        public void DoPrint()
        {

        }

        /// <summary>
        /// True if custom settings are supported.
        /// </summary>
        public bool HasCustomSettings
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Show the custom settings form.
        /// </summary>
        /// <param name="settings"></param>
        /// <returns></returns>
        public bool ShowCustomSettingsForm(ref Dictionary<string, string> settings)
        {
            return false;
        }

        /// <summary>
        /// True if default settings are supported.
        /// </summary>
        public bool HasDefaultSettings
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Get the default settings given the report type id.
        /// </summary>
        /// <param name="reportTypeId"></param>
        /// <returns></returns>
        public Dictionary<string, string> GetDefaultSettings(string reportTypeId)
        {
            return null;
        }

        /// <summary>
        /// Initialize from the settings.
        /// </summary>
        /// <param name="settings"></param>
        /// <returns></returns>
        public bool Initialize(Dictionary<string, string> settings)
        {
            return true;
        }

        /// <summary>
        /// Do the output file.
        /// </summary>
        /// <param name="outputDefinition"></param>
        /// <returns></returns>
        public bool DoOutputFile(OutputDefinition outputDefinition)
        {
            return false;
        }

        /// <summary>
        /// Render the output.
        /// </summary>
        /// <param name="reportOutput"></param>
        /// <param name="finalOutputInformation"></param>
        /// <returns></returns>
        public bool RenderOutput(ReportOutput reportOutput, FinalReportOutputInformation finalOutputInformation)
        {
            // A new map is built on every render. View models from an earlier render are no longer
            // reachable by Id.
            viewModels = new Dictionary<string, LongestPathViewModel>();

            // The keys are copied to a list first. Every key must also be present in
            // ExtractedTasksByProjectWithExternals, or the indexer below throws.
            foreach (var extractedTaskInformation in reportOutput.ExtractedTasksByProject.Keys.ToList())
            {
                // Create output details.
                var od = new OutputDefinition()
                {
                    HasOutputFile = false,
                    DisplayName = extractedTaskInformation.ProjectItemData.Name,
                    HasOutputDisplay = true,
                };

                var startingPage = @"help\tools\longestpath\default.htm";
                var longestPathViewModel = new LongestPathViewModel(extractedTaskInformation, reportOutput.ExtractedTasksByProjectWithExternals[extractedTaskInformation], startingPage);
                // Keyed by the new definition's Id, which DoOutputDisplay later uses to find this
                // view model.
                viewModels.Add(od.Id, longestPathViewModel);

                FinalOutputs.Add(od);
            }

            return true;
        }

        private LongestPathViewModel currentViewModel;

        /// <summary>
        /// RenderOutput must run first, because viewModels is null until then. The definition's Id
        /// must also come from the latest RenderOutput call, or the lookup throws
        /// KeyNotFoundException.
        /// </summary>
        public UserControl DoOutputDisplay(OutputDefinition outputDefinition)
        {
            // Get the view model from the output definition id
            currentViewModel = viewModels[outputDefinition.Id];
            // Refresh runs before the view model becomes the DataContext, so bindings see
            // refreshed data. The same control instance is returned for every output, with only
            // its DataContext swapped.
            currentViewModel.Refresh();
            this.DataContext = currentViewModel;
            return this;
        }

        private void WebBrowser_Navigating(object sender, NavigatingCancelEventArgs e)
        {
            // A navigation with no Uri is let through unchanged.
            if (e.Uri == null)
            {
                e.Cancel = false;
                return;
            }

            var uri = e.Uri;

            var path = uri.OriginalString;

            // Any navigation that is not a data link and does not end in ".html" is cancelled. A
            // ".html" page is allowed to load.
            if (!path.StartsWith("data") && !path.EndsWith(".html")) // only one page!
            {
                e.Cancel = true;
            }
            // Only data links go on to filter the path. Everything else has already been allowed
            // or cancelled above.
            if (!path.StartsWith("data"))
            {
                return;
            }

            // Handle data navigation
            var id = path.Substring(29);
            var pProject = int.Parse(id);
            // The filter applies to the project most recently shown by DoOutputDisplay. Before any
            // display there is nothing to filter.
            if (currentViewModel != null)
            {
                // The wait cursor covers the synchronous filter call.
                Cursor = Cursors.Wait;
                currentViewModel.FilterPathInProvider(pProject);
                Cursor = Cursors.Arrow;
            }

            // Data links are always cancelled, even with no current view model, so the browser
            // stays on the page and only the filter changes.
            e.Cancel = true;
        }

    }
}
