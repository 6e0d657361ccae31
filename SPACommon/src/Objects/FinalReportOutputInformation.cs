/*
 * Carries a finished report's output file name, the WPF control that shows it, and its untyped
 * data.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace SPACommon.Objects
{
    public class FinalReportOutputInformation
    {
        public string FileName { get; set; }
        public UserControl OutputControl { get; set; }
        public Object ReportData { get; set; }
    }
}
