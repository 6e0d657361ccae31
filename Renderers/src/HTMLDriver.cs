using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using SPACommon;
using SPACommon.Objects;
using SPAInternal;

namespace Renderers
{
    /// <summary>
    /// Renderer that fills an HTML template with report results and writes the files into the
    /// output folder. The host opens each produced file through DoOutputFile.
    /// </summary>
    public class HTMLDriver : IOutputRenderer
    {
        /// <summary>
        /// The event that the renderer (SPA, UI) can subscribe to get updates to the renderer
        /// </summary>
        public event OutputRequestDelegate OutputRequest;

        /// <summary>
        /// Returns the last message from the renderer for displaying to the user
        /// </summary>
        public string LastError { get { return this.lastError; } }

        /// <summary>
        /// Returns the large (image) file that will be displayed in SPA along with the report name when the report is selected.
        /// This file should reside in the same folder as the driver.
        ///  Use $ if the image is located in the resources section.
        /// </summary>
        public string ImageFileName { get { return "Project-64.png"; } }

        /// <summary>
        /// Returns the small (image) file that will be displayed in SPA along with the report name when the report is selected.
        /// This file should reside in the same folder as the driver.
        /// Use $ if the image is located in the resources section.
        /// </summary>
        public string SmallImageFileName { get { return "web.png"; } }

        /// <summary>
        /// Gets the name of the renderer.  This is used for display purposes only
        /// </summary>
        public string RendererName { get { return "HTML/Web"; } }

        /// <summary>
        /// Gets teh author of the renderer.  This is used for display purposes only.
        /// </summary>
        public string Author { get { return Globals.Author; } }

        /// <summary>
        /// Gets the company who the renderer is written by.  This is used for display purposes only.
        /// </summary>
        public string Company { get { return Globals.Author; } }

        /// <summary>
        /// Gets the renderer version used for display purposes only.
        /// </summary>
        public string Version { get { return Globals.Version; } }

        /// <summary>
        /// If true then the renderer will provide output for the host to manage - output display, output file, copy, save, print.
        /// If false (such as with the Excel rendering) then the output only provides a message or information that the rendeing has
        /// completed and no additional output is made.
        /// </summary>
        public bool RequiresOutput { get { return false; } }

        /// <summary>
        /// Indicates whether the renderer can copy any display that it is providing for output and
        /// the host should call the copy functionality.
        /// </summary>
        public bool CanCopy { get { return false; } }

        /// <summary>
        /// Indicates whether the renderer can print any display that it is providing for output and
        /// the host should call the printing functionality.
        /// </summary>
        public bool CanPrint { get { return false; } }

        /// <summary>
        /// A list of classes defining the outputs provided by the renderer.  A single renderer can
        /// provide multiple outputs for a single generation request.
        /// </summary>
        public List<OutputDefinition> FinalOutputs
        {
            get
            {
                // Created on first use, so each renderer instance keeps adding entries to one
                // list. Error entries and generated outputs both end up here.
                if (this.finalOutputs == null)
                {
                    this.finalOutputs = new List<OutputDefinition>();
                }
                return this.finalOutputs;
            }
        }

        /// <summary>
        ///  Unique identifier for the renderer.  This id can be stored to verify the renderer for a given report.  However
        /// if the renderer is replaced later the user can select a different renderer using the same driver and
        /// not require the report be updated as well.
        /// </summary>
        public string Id { get { return "{6F7CCEF9-C347-4e4a-9009-1C9F2D3470CF}"; } }

        /// <summary>
        /// Event to indicate any display provided by the renderer is to be copied.
        ///  This function is called if CanCopy is true.
        /// </summary>
        public void DoCopy()
        {
        }

        /// <summary>
        /// Event to indicate any display provided by the renderer is to be printed.
        /// This function is called if CanPrint is true.
        /// </summary>
        public void DoPrint()
        {
        }

        /// <summary>
        /// Indicates if the renderer has custom settings that can be provided by the plugin to allow
        /// user interaction for custom renderer settings.
        /// </summary>
        public bool HasCustomSettings { get { return true; } }

        /// <summary>
        /// Shows a settings UI so that the user can provided renderer settings custom to the renderer,
        /// the renderer should return true to indicate if new settings were supplied or false if not.
        /// </summary>
        /// <param name="settings">Dictionary of strings containing the renderer specific settings.</param>
        /// <returns></returns>
        public bool ShowCustomSettingsForm(ref Dictionary<string, string> settings)
        {
            string templateDocument = "";
            string outputDirectory = "";
            string additional = "";
            string createTaskSheets = "";
            bool saveSettings = false;

            // TryGetValue sets the local to null when a key is missing, so every value below may
            // be null, not the empty string it started as.
            settings.TryGetValue("TemplateFile", out templateDocument);
            settings.TryGetValue("OutputDirectory", out outputDirectory);
            settings.TryGetValue("AdditionalFiles", out additional);
            settings.TryGetValue("CreateTaskSheets", out createTaskSheets);

            // Parsed only when present; a missing key keeps the current field value, which starts
            // as true. A value other than "True" or "False" makes bool.Parse throw.
            if (!string.IsNullOrEmpty(createTaskSheets))
            {
                this.createTaskSheet = bool.Parse(createTaskSheets);
            }

            HTMLDriverSettings htmlDriverSettings = new HTMLDriverSettings();
            htmlDriverSettings.OutputDirectory = outputDirectory;
            htmlDriverSettings.TemplateDocument = templateDocument;
            htmlDriverSettings.CreateTaskSheets = this.createTaskSheet;
            if (!string.IsNullOrEmpty(additional))
            {
                // Each ';' separated entry becomes one path, so a path that contains ';' would be
                // split in two.
                htmlDriverSettings.AdditionalFiles = additional.Split(Convert.ToChar(';')).ToList();
            }
            bool? res = htmlDriverSettings.ShowDialog();

            // ShowDialog returns a nullable bool; only an explicit true, from the OK path, accepts
            // the dialog's values.
            if (res != null && (bool)res)
            {
                templateDocument = htmlDriverSettings.TemplateDocument;
                outputDirectory = htmlDriverSettings.OutputDirectory;

                // The values are stored as the dialog returns them, with no per-user part added to
                // the paths.
                settings["TemplateFile"] = htmlDriverSettings.TemplateDocument;  //Do not save with the user name
                settings["OutputDirectory"] = htmlDriverSettings.OutputDirectory;  //Do not save with the user name
                // Joined with ';' so that Initialize and ShowCustomSettingsForm can split the list
                // back out.
                settings["AdditionalFiles"] = string.Join(";", htmlDriverSettings.AdditionalFiles.ConvertAll<string>(delegate (string p) { return p.ToString(); }).ToArray());
                settings["CreateTaskSheets"] = htmlDriverSettings.CreateTaskSheets.ToString();
                // Returning true tells the host that the settings dictionary was changed and
                // should be stored.
                saveSettings = true;
            }

            // Any other dialog result leaves the dictionary untouched and returns false.
            return saveSettings;
        }

        /// <summary>
        /// Passes a dictionary of settings to the renderer to allow an initialization of the renderer for output requests.
        /// The settings contains a list of name/a value pairs that were provided by the renderer and stored in the SPA internal report
        /// definition.  A return from this function indicates if the settings loaded were valid and the renderer can provide output.
        /// </summary>
        /// <param name="settings">Dictionary of strings containing the custom renderer settings.</param>
        /// <returns></returns>
        public bool Initialize(Dictionary<string, string> settings)
        {
            string temp = "";

            // Loads straight into the fields. A missing key sets the string field to null, and the
            // later File.Exists check treats null as not existing.
            settings.TryGetValue("TemplateFile", out fileName);
            settings.TryGetValue("OutputDirectory", out outputDirectory);
            settings.TryGetValue("AdditionalFiles", out additionalFilesString);
            settings.TryGetValue("CreateTaskSheets", out temp);

            // When there is no list the previous additionalFiles list is kept, which starts empty.
            if (!string.IsNullOrEmpty(additionalFilesString))
            {
                additionalFiles = additionalFilesString.Split(Convert.ToChar(';')).ToList();
            }

            if (!string.IsNullOrEmpty(temp))
            {
                this.createTaskSheet = bool.Parse(temp);
            }
            // Always reports the settings as valid; missing templates are caught later in
            // RenderOutput.
            return true;
        }

        /// <summary>
        /// Request to the renderer to render the report
        /// </summary>
        /// <param name="reportOutput">The report output object</param>
        /// <param name="finalReportInformation">The report output object</param>
        /// <returns></returns>
        public bool RenderOutput(ReportOutput reportOutput, FinalReportOutputInformation finalReportInformation)
        {
            bool returnValue = true;
            List<OutputDefinition> outputs;

            try
            {
                // An empty report still adds an "Error" output so the host has an entry to show
                // next to LastError.
                if (reportOutput.OutputItems.Count() == 0)
                {
                    this.FinalOutputs.Add(new OutputDefinition()
                    {
                        DisplayName = "Error",
                        HasOutputDisplay = false,
                        HasOutputFile = false
                    });
                    this.lastError = "No report items to generate";
                    return false;
                }

                // A template path that does not exist is tried again relative to the application
                // folder. For example "Templates\x.htm" becomes that folder plus
                // "Templates\x.htm".
                if (!File.Exists(fileName))
                {
                    if (string.IsNullOrEmpty(fileName))
                    {
                        this.FinalOutputs.Add(new OutputDefinition()
                        {
                            DisplayName = "Error",
                            HasOutputDisplay = false,
                            HasOutputFile = false
                        });
                        this.lastError = "No output template file defined.";
                        return false;
                    }

                    // The resolved path replaces fileName, so later renders use the absolute path
                    // directly.
                    this.fileName = Path.Combine(Win32Helper.GetSPALocation(), this.fileName);
                    if (!File.Exists(fileName))
                    {
                        this.FinalOutputs.Add(new OutputDefinition()
                        {
                            DisplayName = "Error",
                            HasOutputDisplay = false,
                            HasOutputFile = false
                        });
                        this.lastError = "Unable to locate template file " + fileName;
                        return false;
                    }
                }
                // The control is shown while it generates the files and is closed only on success.
                HTMLUserControl userControl = new HTMLUserControl();
                userControl.Show();
                outputs = userControl.GenerateHTMLFiles(reportOutput, fileName, outputDirectory, additionalFiles, this.createTaskSheet);
                // Outputs are recorded before the error check, so a partial run still lists the
                // files it made.
                this.FinalOutputs.AddRange(outputs);
                // On this error path the user control is not closed.
                if (userControl.LastError.Length > 0)
                {
                    this.lastError = userControl.LastError;
                    return false;
                }
                userControl.Close();
                // An empty result with no error also fails, leaving LastError as the control
                // returned it.
                if (outputs.Count == 0)
                {
                    this.lastError = userControl.LastError;
                    return false;
                }
            }
            catch (Exception ex)
            {
                this.lastError = ex.ToFormattedExceptionString();
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// A method in the renderer returns a user control that displays the report.  This method is called as each
        /// rednerer display output needs to be refreshed by the user.  This switches back and forth the form controls
        /// while the same user control is always displayed.
        /// </summary>
        /// <param name="outputDefinition"></param>
        /// <returns></returns>
        public System.Windows.Controls.UserControl DoOutputDisplay(OutputDefinition outputDefinition)
        {
            return null;
        }

        /// <summary>
        /// Renderer called from the host to open the display of the given renderer output definition.
        /// </summary>
        /// <param name="outputDefinition"></param>
        /// <returns></returns>
        public bool DoOutputFile(OutputDefinition outputDefinition)
        {
            bool returnValue = true;

            // A missing output file means it was never saved to a persistent folder; the message
            // explains this to the user.
            if (!System.IO.File.Exists(outputDefinition.OutputFileName))
            {
                this.lastError = RendererCommon.ReturnOutputFileNotFoundError(outputDefinition.OutputFileName);
                return false;
            }
            try
            {
                // Opens the file with the shell's default handler for its extension, such as the
                // browser for .htm.
                System.Diagnostics.Process.Start(outputDefinition.OutputFileName);
            }
            catch (Exception ex)
            {
                this.lastError = ex.ToFormattedExceptionString();
                returnValue = false;
            }
            return returnValue;
        }

        /// <summary>
        /// Called from the host when the web report is being generated and the settings must be copied with it.  This call returns all of the default values
        /// for the web version of the renderer.
        /// </summary>
        public bool HasDefaultSettings => true;

        /// <summary>
        /// Returns the dictionary of settings that will be needed for the web version of the renderer.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetDefaultSettings(string reportId)
        {
            // Settings for a given report type. The key names must match those read by Initialize
            // and ShowCustomSettingsForm.
            Dictionary<string, string> ret = new Dictionary<string, string>
            {
                {"TemplateFile", GetDefaultTemplate(reportId) },
                {"OutputDirectory", Win32Helper.GetSPADocumentOutputLocation() },
                { "AdditionalFiles", string.Join(";", GetAdditionalFiles(reportId).ConvertAll<string>(delegate(string p) { return p.ToString(); }).ToArray()) }
            };
            return ret;
        }

        /// <summary>
        /// Default template based on the reportId
        /// </summary>
        /// <param name="reportId"></param>
        /// <returns></returns>
        private string GetDefaultTemplate(string reportId)
        {
            string templateDocument = "";
            // Report types not listed here get an empty template, which RenderOutput rejects with
            // "No output template file defined."
            if (reportId == ReportTypeIds.SimpleListId)
            {
                templateDocument = Path.Combine(Win32Helper.GetSPALocation(), "Templates\\Simple List\\Web\\Simple-List-Report-Template-Style-1.htm");
            }
            else if (reportId == ReportTypeIds.MatrixId)
            {
                templateDocument = Path.Combine(Win32Helper.GetSPALocation(), "Templates\\Matrix\\Web\\Matrix-Report-Template-Style-1.htm");
            }
            else if (reportId == ReportTypeIds.ComparisonId)
            {
                templateDocument = Path.Combine(Win32Helper.GetSPALocation(), "Templates\\Comparison\\Web\\Comparison-Report-Template-Style-1.htm");
            }

            return templateDocument;
        }

        /// <summary>
        /// A list of additional files (other than images) whcih are needed by the default web template.
        /// </summary>
        /// <param name="reportId">The report id which is requesting the additional files.</param>
        /// <returns></returns>
        private List<string> GetAdditionalFiles(string reportId)
        {
            // The same two image files are returned whatever reportId is passed.
            return new List<string>
                {
                    Path.Combine(Win32Helper.GetSPALocation(), "Templates\\Simple List\\Web\\ScorecardTemplate_Bottom-Style-1.png"),
                    Path.Combine(Win32Helper.GetSPALocation(), "Templates\\Simple List\\Web\\ScorecardTemplate_Top-Style-1.png")
                };
        }

        private string outputFileName = "";

        private string lastError = "";
        private string fileName = "";
        private string outputDirectory = "";
        private string additionalFilesString = "";
        private List<string> additionalFiles = new List<string>();
        private bool createTaskSheet = true;
        private List<OutputDefinition> finalOutputs;

    }
}
