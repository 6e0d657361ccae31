using System.Collections.Generic;
using System.Windows.Controls;
using SPACommon.Objects;

namespace SPACommon
{
    /// <summary>
    /// Output plugin: turns a report's output into a file or an in-app view.
    /// </summary>
    public interface IOutputRenderer
    {
        /// <summary>
        /// Raised to ask the host to highlight or filter tasks in the task provider.
        /// </summary>
        event OutputRequestDelegate OutputRequest;

        string Id { get; }
        string RendererName { get; }
        string Author { get; }
        string Company { get; }
        string Version { get; }
        string ImageFileName { get; }
        string SmallImageFileName { get; }
        string LastError { get; }

        bool RequiresOutput { get; }
        bool CanCopy { get; }
        bool CanPrint { get; }
        bool HasCustomSettings { get; }
        bool HasDefaultSettings { get; }

        /// <summary>
        /// The outputs RenderOutput has made; those of earlier runs stay, after them come the new.
        /// </summary>
        List<OutputDefinition> FinalOutputs { get; }

        void DoCopy();
        void DoPrint();
        bool ShowCustomSettingsForm(ref Dictionary<string, string> settings);
        Dictionary<string, string> GetDefaultSettings(string reportId);
        bool Initialize(Dictionary<string, string> settings);
        bool RenderOutput(ReportOutput reportOutput, FinalReportOutputInformation finalReportOutputInformation);
        UserControl DoOutputDisplay(OutputDefinition outputDefinition);
        bool DoOutputFile(OutputDefinition outputDefinition);
    }
}
