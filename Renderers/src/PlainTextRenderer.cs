using System.Collections.Generic;
using System.Windows.Controls;
using Renderers.ViewModel;
using SPACommon;
using SPACommon.Objects;

namespace Renderers
{
    /// <summary>
    /// Shows, as plain text, the issues that make each project file fail its UN/CEFACT IMS schema
    /// validation.
    /// </summary>
    public class PlainTextRenderer : IOutputRenderer
    {
        private Dictionary<string, UNCEFACTValidationViewModel> viewModels = new Dictionary<string, UNCEFACTValidationViewModel>();
        private List<OutputDefinition> finalOutputs;
        private string lastError = "";

        public event OutputRequestDelegate OutputRequest;

        public string LastError { get { return lastError; } }
        public string Id { get { return "{D52D2FF2-3053-4C59-854E-8557A36B6ABD}"; } }
        public string RendererName { get { return "Plain Text"; } }
        public string Author { get { return Globals.Author; } }
        public string Company { get { return Globals.Author; } }
        public string Version { get { return Globals.Version; } }
        public string ImageFileName { get { return "Office-64.png"; } }
        public string SmallImageFileName { get { return "scorecard.png"; } }
        public bool RequiresOutput { get { return false; } }
        public bool CanCopy { get { return false; } }
        public bool CanPrint { get { return false; } }
        public bool HasCustomSettings { get { return false; } }
        public bool HasDefaultSettings { get { return false; } }
        public void DoCopy() { }
        public void DoPrint() { }
        public bool ShowCustomSettingsForm(ref Dictionary<string, string> settings) { return false; }
        public Dictionary<string, string> GetDefaultSettings(string reportId) { return null; }
        public bool Initialize(Dictionary<string, string> settings) { return true; }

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
        /// One output per project file; the validation itself runs when the output is shown.
        /// </summary>
        public bool RenderOutput(ReportOutput reportOutput, FinalReportOutputInformation finalReportInformation)
        {
            lastError = "";
            foreach (var key in reportOutput.ProjectKeys)
            {
                if (key.ProjectItem == null || string.IsNullOrEmpty(key.ProjectItem.FileName))
                {
                    lastError = "The project has no file to validate.";
                    return false;
                }
                var od = new OutputDefinition()
                {
                    HasOutputFile = false,
                    HasOutputDisplay = true,
                    ProjectItem = key.ProjectItem,
                    DisplayName = key.ProjectItemData == null ? key.ProjectItem.FileName : key.ProjectItemData.Name
                };
                viewModels[od.Id] = new UNCEFACTValidationViewModel(key.ProjectItem.FileName);
                FinalOutputs.Add(od);
            }
            return true;
        }

        public UserControl DoOutputDisplay(OutputDefinition outputDefinition)
        {
            var control = new UNCEFACTValidationUserControl(outputDefinition.Id);
            control.DataContext = viewModels[outputDefinition.Id];
            return control;
        }

        public bool DoOutputFile(OutputDefinition outputDefinition)
        {
            return false;
        }
    }
}
