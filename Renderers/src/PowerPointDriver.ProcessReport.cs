using Microsoft.Office.Interop.PowerPoint;
using SPAInternal;
using System.IO;
using SPACommon.Objects;
using MOCore = Microsoft.Office.Core;

namespace Renderers
{
	public partial class PowerPointDriver
	{
		/// <summary>
		/// Opens the template as an untitled copy, fills its tags for the report type and saves it
		/// under a unique name in the output folder. The key is null for a comparison report. With
		/// no output folder the presentation stays open unsaved, as the Word driver leaves its
		/// document.
		/// </summary>
		private bool ProcessReport(SPACommon.Objects.ReportOutput reportOutput, SPACommon.Objects.ExtractedTaskInformation key)
		{
			if (!ReportTypeIds.ReportType.ContainsKey(reportOutput.ReportTypeId))
			{
				lastError = "Unsupported report type of ID: " + reportOutput.ReportTypeId;
				return false;
			}

			// A relative or bare template name is tried against the install folder before failing.
			if (!File.Exists(fileName))
			{
				if (string.IsNullOrEmpty(fileName))
				{
					lastError = "No output template file defined.";
					return false;
				}
				fileName = Path.Combine(Win32Helper.GetSPALocation(), fileName);
				if (!File.Exists(fileName))
				{
					lastError = "Unable to locate template file " + fileName;
					return false;
				}
			}

			app = OfficeUtils.GetPowerPointInstance();
			if (app == null)
			{
				lastError = "Error connecting to PowerPoint";
				return false;
			}

			// Tables are expanded once per presentation; a new presentation starts a new list.
			processedTables.Clear();
			// Read-only and untitled, so the template itself is never changed.
			Presentation presentation = app.Presentations.Open(fileName, MOCore.MsoTriState.msoTrue, MOCore.MsoTriState.msoTrue, MOCore.MsoTriState.msoFalse);
			outputFileName = RendererCommon.GenerateUniqueFileName(fileName, outputDirectory, reportOutput.ReportName, null);

			if (!PreprocessReport(presentation, reportOutput, key))
			{
				return false;
			}

			bool success;
			switch (ReportTypeIds.ReportType[reportOutput.ReportTypeId])
			{
				case InternalReportType.Matrix:
					success = ProcessMatrixReport(presentation, reportOutput, key);
					break;
				case InternalReportType.Comparison:
					success = ProcessComparisonReport(presentation, reportOutput);
					break;
				case InternalReportType.Simple:
					success = ProcessSimpleReport(presentation, reportOutput, key);
					break;
				default:
					lastError = "Report type " + reportOutput.ReportTypeId + " is not supported by this output driver.";
					return false;
			}
			if (!success)
			{
				return false;
			}

			if (!string.IsNullOrEmpty(outputDirectory))
			{
				presentation.SaveAs(outputFileName, PpSaveAsFileType.ppSaveAsDefault, MOCore.MsoTriState.msoFalse);
			}
			return true;
		}
	}
}
