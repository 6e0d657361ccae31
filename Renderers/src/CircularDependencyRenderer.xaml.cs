using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;
using Renderers.ViewModel;
using SPACommon;
using SPACommon.Objects;

namespace Renderers
{
    /// <summary>
    /// This class provides the UI for the Circular Dependency tool.
    /// </summary>
    public partial class CircularDependencyRenderer : UserControl, IOutputRenderer
    {
        private Dictionary<string, CircularDependencyViewModel> viewModels;
        private CircularDependencyViewModel currentViewModel;
        private List<OutputDefinition> finalOutputs;
        private string lastError = null;

        public CircularDependencyRenderer()
        {
            this.Uid = Guid.NewGuid().ToString();
            InitializeComponent();
        }

        public event OutputRequestDelegate OutputRequest;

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
            get { return "Circular Dependency"; }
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
            get { return "{5FB99D90-30F3-4828-BFCD-C4396BF6F463}"; }
        }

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

        public bool ShowCustomSettingsForm(ref Dictionary<string, string> settings)
        {
            return false;
        }

        public bool HasDefaultSettings
        {
            get { return false; }
        }

        public Dictionary<string, string> GetDefaultSettings(string reportTypeId)
        {
            return null;
        }

        public bool Initialize(Dictionary<string, string> settings)
        {
            return true;
        }

        public bool DoOutputFile(OutputDefinition outputDefinition)
        {
            return false;
        }

        /// <summary>
        /// One displayable output per project; each keeps its own view model, found again by the
        /// output definition's Id.
        /// </summary>
        public bool RenderOutput(ReportOutput reportOutput, FinalReportOutputInformation finalOutputInformation)
        {
            viewModels = new Dictionary<string, CircularDependencyViewModel>();

            foreach (var extractedTaskInformation in reportOutput.ExtractedTasksByProject.Keys.ToList())
            {
                var od = new OutputDefinition()
                {
                    HasOutputFile = false,
                    DisplayName = extractedTaskInformation.ProjectItemData.Name,
                    HasOutputDisplay = true,
                };

                var startingPage = @"help\tools\circulardependency\default.htm";
                var viewModel = new CircularDependencyViewModel(extractedTaskInformation, reportOutput.ExtractedTasksByProjectWithExternals[extractedTaskInformation], startingPage);
                viewModels.Add(od.Id, viewModel);

                FinalOutputs.Add(od);
            }

            return true;
        }

        public UserControl DoOutputDisplay(OutputDefinition outputDefinition)
        {
            currentViewModel = viewModels[outputDefinition.Id];
            currentViewModel.Refresh();
            this.DataContext = currentViewModel;
            return this;
        }

        /// <summary>
        /// A chain link ("data:text/html;charset=utf-8,/5/9/12/5/") filters that chain's tasks in
        /// the task provider; the browser itself stays on the results page.
        /// </summary>
        private void WebBrowser_Navigating(object sender, NavigatingCancelEventArgs e)
        {
            if (e.Uri == null)
            {
                return;
            }

            var path = e.Uri.OriginalString;
            if (!path.StartsWith("data"))
            {
                if (!path.EndsWith(".html"))
                {
                    e.Cancel = true;
                }
                return;
            }

            if (currentViewModel != null)
            {
                Cursor = Cursors.Wait;
                currentViewModel.FilterChainInProvider(path.Substring(29));
                Cursor = Cursors.Arrow;
            }
            e.Cancel = true;
        }
    }
}
