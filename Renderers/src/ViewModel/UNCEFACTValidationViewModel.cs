/*
 * Checks an XML file against the schemas it references and gives the result as one text block for
 * a view to bind to. BeginValidation starts a BackgroundWorker whose DoWork calls the static
 * Validate; the completion handler then replaces the shared issues list and raises change
 * notifications for IsValidating and Text. While the worker runs, Text shows a progress message.
 * CancelProcessing only requests a stop, and the completion handler reports the outcome.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml;
using System.Xml.Schema;

namespace Renderers.ViewModel
{
    /// <summary>
    /// Validates a UN/CEFACT IMS project file against the schema it names, on a background
    /// worker, and lists every issue found as plain text.
    /// </summary>
    public class UNCEFACTValidationViewModel : INotifyPropertyChanged
    {
        private string fileName;
        private BackgroundWorker worker;
        /// <summary>
        /// Starts empty, so Text reports no issues until a validation has finished.
        /// </summary>
        private List<string> issues = new List<string>();
        private bool isValidating;

        public UNCEFACTValidationViewModel(string fileName)
        {
            this.fileName = fileName;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Set when the data behind this view changed, so a validation is no longer started.
        /// </summary>
        public bool Invalid { get; set; }

        public bool IsValidating
        {
            get { return isValidating; }
            private set
            {
                isValidating = value;
                OnPropertyChanged("IsValidating");
            }
        }

        public string Text
        {
            get
            {
                if (IsValidating)
                {
                    return "Validating " + fileName + "...";
                }
                if (issues.Count == 0)
                {
                    return fileName + ": no validation issues found.";
                }
                return fileName + Environment.NewLine + string.Join(Environment.NewLine, issues.ToArray());
            }
        }

        public void BeginValidation()
        {
            // A second call during a run is ignored rather than queued or restarted.
            if (worker != null && worker.IsBusy)
            {
                return;
            }
            issues = new List<string>();
            worker = new BackgroundWorker() { WorkerSupportsCancellation = true };
            worker.DoWork += (s, e) => e.Result = Validate(fileName, worker);
            worker.RunWorkerCompleted += (s, e) =>
            {
                // An exception that escapes Validate takes precedence. Validate returns a partial
                // list when cancelled, but that list is thrown away here in favour of a single
                // cancellation line. DoWork never sets e.Cancel, so CancellationPending is the
                // flag that actually detects a cancel.
                if (e.Error != null)
                {
                    issues = new List<string>() { e.Error.Message };
                }
                else if (e.Cancelled || worker.CancellationPending)
                {
                    issues = new List<string>() { "Validation cancelled." };
                }
                else
                {
                    issues = (List<string>)e.Result;
                }
                // Clears the busy flag first, so the Text notification that follows reads the
                // finished list rather than the progress message.
                IsValidating = false;
                OnPropertyChanged("Text");
            };
            // Set before RunWorkerAsync, so a binding already sees the progress text when the work
            // begins.
            IsValidating = true;
            OnPropertyChanged("Text");
            worker.RunWorkerAsync();
        }

        public void CancelProcessing()
        {
            if (worker != null && worker.IsBusy)
            {
                // Only sets a flag; the read loop in Validate checks it after each node.
                worker.CancelAsync();
            }
        }

        /// <summary>
        /// Reads the whole file with schema validation on; every error and warning becomes one
        /// line "line n, position m: message". A file that is not well-formed XML stops at the
        /// first fault.
        /// </summary>
        public static List<string> Validate(string fileName, BackgroundWorker worker)
        {
            var found = new List<string>();
            var settings = new XmlReaderSettings()
            {
                ValidationType = ValidationType.Schema,
                ValidationFlags = XmlSchemaValidationFlags.ProcessSchemaLocation | XmlSchemaValidationFlags.ProcessInlineSchema |
                                  XmlSchemaValidationFlags.ReportValidationWarnings,
                XmlResolver = new XmlUrlResolver()
            };
            // With this handler attached, schema errors are collected instead of thrown. Each
            // entry carries its severity, so entries begin with "Error" or "Warning".
            settings.ValidationEventHandler += (s, e) =>
                found.Add(string.Format("{0} line {1}, position {2}: {3}", e.Severity == XmlSeverityType.Error ? "Error" : "Warning",
                    e.Exception.LineNumber, e.Exception.LinePosition, e.Message));
            try
            {
                using (XmlReader reader = XmlReader.Create(fileName, settings))
                {
                    // Reading every node is what drives the validation; the nodes themselves are
                    // not used.
                    while (reader.Read())
                    {
                        if (worker != null && worker.CancellationPending)
                        {
                            break;
                        }
                    }
                }
            }
            catch (XmlException ex)
            {
                // XmlException covers malformed XML, which ends the read, so the list keeps
                // earlier issues plus this one.
                found.Add(string.Format("Error line {0}, position {1}: {2}", ex.LineNumber, ex.LinePosition, ex.Message));
            }
            catch (Exception ex)
            {
                // Other failures, such as an unreadable file, give one line with no position.
                found.Add("Error: " + ex.Message);
            }
            return found;
        }

        /// <summary>
        /// Raised on the calling thread; completion notifications come from the worker's completion
        /// handler.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
