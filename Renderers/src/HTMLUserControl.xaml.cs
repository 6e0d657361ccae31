/*
 * Holds the per-run state of the report window. GenerateHTMLFiles and RunReport fill these fields,
 * and the browser event handlers and report generators read them after the template has loaded.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using SPACommon.Objects;

namespace Renderers
{
    /// <summary>
    /// Interaction logic for HTMLUserControl.xaml
    /// </summary>
    public partial class HTMLUserControl : Window
    {
        private ReportOutput reportOutput;
        private string templateFile;
        private string outputDirectory;
        private List<string> accompanyingFiles;
        private WebBrowser browser;
        private System.Threading.ManualResetEvent htmlParseDone;
        private System.Threading.ManualResetEvent htmlLoadDone;
        private bool createTaskSheet;
        private ExtractedTaskInformation key;
    }
}
