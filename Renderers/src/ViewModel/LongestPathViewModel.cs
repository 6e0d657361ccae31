/*
 * Runs a longest-path calculation over the given tasks on a background worker, then writes the
 * found paths to an HTML report and points HTMLResultsSource at that file. workerDoWork turns the
 * option properties into a start and end point and stores the calculation's result code.
 * workerCompleted reads that code and, when the run succeeded with fewer than 1000 paths, calls
 * buildReportHTML, which saves through writeFile. The cpTool field built in each run is the state
 * shared by these methods and by FilterPathInProvider, which sends one path's tasks back to the
 * task provider as a filter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows;
using System.Windows.Input;

namespace Renderers.ViewModel {
    public class LongestPathViewModel : RefreshViewModel {
        /// <summary>
        /// Replaced on every run and read later by workerCompleted, the report and
        /// FilterPathInProvider, so those always see the most recent run's paths; it stays null
        /// until the first run starts.
        /// </summary>
        private SPA.Tools.criticalpath.CriticalPath cpTool;

        #region Constructor
        /// <summary>
        /// The base constructor runs first, so Tasks is already available when the defaults pick
        /// the first task.
        /// </summary>
        public LongestPathViewModel( SPACommon.Objects.ExtractedTaskInformation info, List<SPACommon.IBelrovelTask> tasks, string helpPath ) : base( info, tasks, helpPath ) {
            setOptionsToDefaults();
        }
        #endregion

        #region Settings Functions
        private void setOptionsToDefaults() {
            this.StartingPoint = StartingPointOptions.ProjectStart;
            this.CustomStartDate = System.DateTime.Now;

            this.EndingPoint = EndingPointOptions.ProjectEnd;
            this.CustomEndDate = System.DateTime.Now;

            // An empty task list leaves no end task, and workerDoWork then falls back to a
            // date-based end.
            this.SelectedEndTask = ( this.Tasks.Count == 0 ) ? null : this.Tasks.First();

            this.ShowProject = true;
            this.ShowID = true;
            this.ShowUID = true;
            this.ShowName = true;
            this.ShowDuration = true;
            this.ShowOnlyOnePath = false;
        }
        #endregion

        /// <summary>
        /// Runs on the worker thread; whatever is put in e.Result arrives in workerCompleted as its
        /// e.Result.
        /// </summary>
        protected override void workerDoWork( object sender, DoWorkEventArgs e ) {
            DateTime startDateTime;
            DateTime endDateTime;

            SPACommon.ITaskProvider provider = SPAInternal.Objects.TaskProviderPluginManager.Instance.GetTaskProviderById( info.TaskProviderId );
            SPACommon.ProjectInformation projInfo = provider.GetProjectInformation( info.ProjectItemData );
            // Tasks must be assigned before calculatePath is called, because the tool works on
            // that list.
            cpTool = new SPA.Tools.criticalpath.CriticalPath( new SPAInternal.Objects.ProjectSetItem(), projInfo, SPAInternal.Globals.AppDataFolder, this.worker );
            cpTool.Tasks = this.Tasks;

            // -2 marks a project without information; workerCompleted treats it as "no report".
            if ( projInfo == null ) {
                e.Result = -2;
                return;
            }

            //Calculate the starting point
            if ( this.StartingPoint == StartingPointOptions.ProjectStart ) {
                startDateTime = Convert.ToDateTime( projInfo.StartDate );
            } else {
                startDateTime = this.CustomStartDate;
            }

            // Calculate the ending point
            if ( this.EndingPoint == EndingPointOptions.ProjectEnd ) {
                endDateTime = projInfo.FinishDate;
            } else if ( this.EndingPoint == EndingPointOptions.Date ) {
                endDateTime = this.CustomEndDate;
            } else {
                // Reached only for SelectedTask, where DateTime.MaxValue places no date limit on
                // the end.
                endDateTime = DateTime.MaxValue;
            }

            // Value throws on null, so ShowOnlyOnePath must hold true or false; the defaults set
            // it to false.
            cpTool.ShowOnePath = this.ShowOnlyOnePath.Value;

            // SelectedTask with no task chosen still reaches the date overload. Because the branch
            // above set endDateTime to DateTime.MaxValue, the calculation then runs from the start
            // with no end limit.
            if ( this.EndingPoint == EndingPointOptions.SelectedTask && this.SelectedEndTask != null ) {
                e.Result = cpTool.calculatePath( startDateTime, this.SelectedEndTask );
            } else {
                e.Result = cpTool.calculatePath( startDateTime, endDateTime );
            }
        }

        // what to do when it finishes
        protected override void workerCompleted( object sender, RunWorkerCompletedEventArgs e ) {
            try {
                // The report is built only for a run that was neither cancelled nor failed and has
                // no pending cancellation.
                if ( !e.Cancelled && e.Error == null && !worker.CancellationPending ) {
                    int returnValue = Convert.ToInt32( e.Result );
                    // TotalPaths comes from the tool's state after calculatePath, not from the
                    // returned code.
                    long totalPaths = cpTool.TotalPaths;

                    // Both -1 and -2 end here without a report and also skip the command requery
                    // at the end of the method.
                    if ( returnValue == ( -1 ) ) {
                        return;
                    }
                    if ( returnValue == ( -2 ) ) {
                        return;
                    }

                    // The limit is strict: 999 paths produce a report, while 1000 or more only
                    // show a message box.
                    if ( totalPaths < 1000 ) {
                        string htmlResultsFile = buildReportHTML( cpTool.ShowOnePath );
                        if ( !String.IsNullOrEmpty( htmlResultsFile ) ) {
                            // writeFile returns the same file path on every run. Setting null
                            // first makes the following assignment a real change of value rather
                            // than an equal one.
                            this.HTMLResultsSource = null;
                            this.HTMLResultsSource = new Uri( htmlResultsFile );
                        }
                    } else {
                        string msg = "More than 1000 paths";
                        MessageBox.Show( msg );
                    }
                }
            }
            catch ( Exception ex ) {
                throw ex;
            }
            // WPF re-evaluates the CanExecute state of commands. This runs after cancelled, failed
            // and normal runs alike, but not after the early returns above.
            CommandManager.InvalidateRequerySuggested();
        }

        #region Generate HTML report
        /// <summary>
        /// BuildReportHTML
        /// </summary>
        private string buildReportHTML( bool showOnePath ) {
            // Builds the whole page in memory and writes it in one call. The column flags and
            // ShowOnePath are read here, at report time, not when the calculation ran.
            StringBuilder sb = new StringBuilder();

            sb.AppendLine( "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">" );
            sb.AppendLine( "<html xmlns=\"http://www.w3.org/1999/xhtml\">" );

            // header info
            sb.AppendLine( "<head>" );
            sb.AppendLine( "<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />" );
            sb.AppendLine( "<title>Belrovel Project Analyzer - Longest Path Tool</title>" );
            // Javascript functions
            sb.AppendLine( "<script type=\"text/javascript\"> " );
            sb.AppendLine( "function " + "printPage() { window.print(); } " );
            sb.AppendLine( "function " + "copy_to_clipboard() " );
            sb.AppendLine( "{ " );
            sb.AppendLine( "document.execCommand(\"SelectAll\") " );
            sb.AppendLine( "document.execCommand(\"Copy\") " );
            sb.AppendLine( "document.execCommand(\"Unselect\") " );
            sb.AppendLine( "} " );
            sb.AppendLine( "</script> " );
            sb.AppendLine( "<style type=\"text/css\"> " );
            sb.AppendLine( "body  {font: 80% Verdana, Arial, Helvetica, sans-serif; background: white; margin: 0; padding: 0; text-align: center; color: #000000; }" );
            sb.AppendLine( ".twoColElsLtHdr #container { width: 100%; background: #FFFFFF; margin: 0px auto 0px auto; text-align: left; } " );
            sb.AppendLine( ".twoColElsLtHdr #header { background: #DDDDDD; } " );
            sb.AppendLine( ".twoColElsLtHdr #header h3 { padding: 10px 10px; }" );
            sb.AppendLine( ".twoColElsLtHdr #mainContent {margin: 0 1em 0 1em; } " );
            sb.AppendLine( "</style>" );
            // This "saved from" marker lets Internet Explorer-based browsers treat the local file
            // as Internet-zone content instead of blocking its script.
            sb.AppendLine( "<!-- saved from url=(0014)about:internet -->" );
            sb.AppendLine( "</head>" );

            sb.AppendLine( "<body class=\"twoColElsLtHdr\" scroll=\"auto\">" );
            sb.AppendLine( "<div id=\"container\">" );

            sb.AppendLine( " <div id=\"header\"><h3>Longest Path Results</h3></div>" );
            sb.AppendLine( "<div id=\"mainContent\">" );

            // The count shows every path found, even when only the first is listed below.
            sb.AppendLine( "<p>Paths Found: <strong>" + cpTool.CriticalPaths.Count + "</strong>" );
            float longestPathLength = cpTool.LongestPathLengthInDays;
            // "f2" prints two decimals, so 3.456 shows as 3.46.
            sb.AppendLine( "<br />Duration of Longest Path: <strong>" + longestPathLength.ToString( "f2" ) + "</strong>" );
            if ( showOnePath ) {
                sb.AppendLine( "<p>(Only showing first path)" );
            }
            sb.AppendLine( "</p>" );

            // Path numbers are 1-based and rise only when a path is listed, so the first table is
            // always #1.
            int index = 1;
            foreach ( List<string> path in cpTool.CriticalPaths ) {
                // Turns the path's list of strings into task objects. A path with no tasks gets
                // plain text instead of a link and an empty table with just the header row.
                List<SPACommon.IBelrovelTask> tasks = cpTool.taskListFromPath( path );
                string pluralSuffix = "";
                if ( tasks.Count != 1 ) pluralSuffix = "s";
                if ( tasks.Count > 0 ) {
                    // The link target carries only the path's 1-based number after the data:
                    // prefix. This is the same numbering that FilterPathInProvider takes.
                    sb.AppendLine( "<p><strong>Path #" + index + ":</strong>  <a href=\"data:text/html;charset=utf-8," + index + "\">" + tasks.Count + " task" + pluralSuffix + "</a></p>" );
                } else {
                    sb.AppendLine( "<p><strong>Path #" + index + ":</strong>  " + tasks.Count + " task" + pluralSuffix + "</p>" );
                }

                //make a table
                sb.AppendLine( "<table width=\"100%\" border=\"1\" cellspacing=\"0\" cellpadding=\"4\">" );
                sb.AppendLine( "<tr>" );
                // Comparing bool? with true hides the column when the flag is null as well as when
                // it is false. The header and the row cells test the same flags, so the columns
                // stay aligned.
                if ( this.ShowProject == true ) {
                    sb.AppendLine( "<td><strong>Project</strong></td>" );
                }
                if ( this.ShowID == true ) {
                    sb.AppendLine( "<td><strong>ID</strong></td>" );
                }
                if ( this.ShowUID == true ) {
                    sb.AppendLine( "<td><strong>UID</strong></td>" );
                }
                if ( this.ShowName == true ) {
                    sb.AppendLine( "<td><strong>Name</strong></td>" );
                }
                if ( this.ShowDuration == true ) {
                    sb.AppendLine( "<td><strong>Duration</strong></td>" );
                }
                sb.AppendLine( "</tr>" );

                // Each raw duration is divided by 8 and then by 60; for example, 960 becomes 960 /
                // 8 / 60 = 2.00.
                const double hoursPerDay = 8.0;
                foreach ( SPACommon.IBelrovelTask task in tasks ) {
                    // The tool looks up durations by the task's UniqueID in string form.
                    double duration = cpTool.getDuration( task.UniqueID.ToString() );
                    duration = duration / hoursPerDay / 60;
                    sb.AppendLine( "<tr>" );
                    if ( this.ShowProject == true ) {
                        // Task text is HTML-encoded so characters such as < or & in names cannot
                        // break the table markup. The numeric duration is written as is.
                        sb.AppendLine( "<td>" + WebUtility.HtmlEncode( Convert.ToString( task.Project ) ) + "</td>" );
                    }
                    if ( this.ShowID == true ) {
                        sb.AppendLine( "<td>" + WebUtility.HtmlEncode( Convert.ToString( task.ID ) ) + "</td>" );
                    }
                    if ( this.ShowUID == true ) {
                        sb.AppendLine( "<td>" + WebUtility.HtmlEncode( Convert.ToString( task.UniqueID ) ) + "</td>" );
                    }
                    if ( this.ShowName == true ) {
                        sb.AppendLine( "<td>" + WebUtility.HtmlEncode( Convert.ToString( task.Name ) ) + "</td>" );
                    }
                    if ( this.ShowDuration == true ) {
                        sb.AppendLine( "<td>" + duration.ToString( "n2" ) + "</td>" );
                    }
                    sb.AppendLine( "</tr>" );
                }
                sb.AppendLine( "</table>" );

                // Stops after the first table, so a one-path report holds exactly one table.
                if ( showOnePath ) {
                    break; // only show the first path
                }
                ++index;
            }

            sb.AppendLine( "<br/>" );
            sb.AppendLine( "</div>" ); //mainContent
            sb.AppendLine( "</div>" ); //container
            sb.AppendLine( "</body>" );
            sb.AppendLine( "</html>" );

            // The folder sits under the roaming application data folder and is not created here.
            // If it is missing, the StreamWriter constructor throws and the user sees the "create
            // or open" message.
            string dataFolder = Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData ) + "\\Belrovel Software\\Belrovel Project Analyzer";
            return writeFile( sb.ToString(), dataFolder, "Belrovel Project Analyzer" );
        }

        /// <summary>
        /// writeFile
        /// </summary>
        private string writeFile( string html, string dataFolder, string appTitle ) {
            // A fixed file name, so each report overwrites the previous one and the resulting path
            // never changes.
            string filePath = dataFolder + "\\longestpath.html";

            StreamWriter SW;
            try {
                // Opening and writing are caught separately so each failure shows its own message.
                // Both failures return an empty string, which workerCompleted treats as "no file".
                SW = new StreamWriter( filePath );
            } catch ( Exception ) {
                MessageBox.Show( "Could not create or open the trace results file.", appTitle );
                return String.Empty;
            }

            try {
                SW.WriteLine( html );
            } catch ( Exception ) {
                MessageBox.Show( "Could not write to the trace results file.", appTitle );
                return String.Empty;
            } finally {
                // Runs on success and after a failed write, including the early return, so the
                // file handle is always released.
                SW.Close();
            }

            return filePath;
        }
        #endregion

        #region Filter functions
        /// <summary>
        /// Selects the UniqueID, matching the string form that getDuration is keyed by.
        /// </summary>
        private static Func<SPACommon.IBelrovelTask, string> fp = p => p.UniqueID;

        /// <summary>
        /// pathNum is 1-based, as in the report, so 1 selects the first path. It requires a run to
        /// have filled cpTool; 0, a number above the path count, or no run yet will throw.
        /// </summary>
        public void FilterPathInProvider( int pathNum ) {
            List<string> path = this.cpTool.CriticalPaths[pathNum - 1];

            SPACommon.ITaskProvider provider = SPAInternal.Objects.TaskProviderPluginManager.Instance.GetTaskProviderById( info.TaskProviderId );

            // The filter receives the UniqueIDs of the path's tasks, in path order.
            List<string> stringUID = this.cpTool.taskListFromPath( path ).Select( fp ).ToList();

            // With no provider for this task provider id, the call quietly does nothing.
            if ( provider != null ) {
                // The project is activated first so the filter applies to the project the paths
                // came from.
                provider.SetActiveProject( info.ProjectItemData );
                provider.PerformFilterOnTasks( stringUID, false, "" );
            }
        }
        #endregion

        #region Properties
        //Options - start and end
        public enum StartingPointOptions { ProjectStart, Date }
        /// <summary>
        /// Date on either side means the matching Custom date property is used. SelectedTask uses
        /// SelectedEndTask, or no end limit when none is chosen.
        /// </summary>
        public enum EndingPointOptions { ProjectEnd, Date, SelectedTask }

        /// <summary>
        /// Each setter below raises OnPropertyChanged only when the value really changes, and it
        /// passes the property's name as a string. Renaming a property means updating that string
        /// too, or bindings stop refreshing.
        /// </summary>
        private StartingPointOptions startingPoint;
        public StartingPointOptions StartingPoint {
            get { return startingPoint; }
            set {
                if ( startingPoint != value ) {
                    startingPoint = value;
                    OnPropertyChanged( "StartingPoint" );
                }
            }
        }

        private DateTime customStartDate;
        public DateTime CustomStartDate {
            get { return customStartDate; }
            set {
                if ( customStartDate != value ) {
                    customStartDate = value;
                    OnPropertyChanged( "CustomStartDate" );
                }
            }
        }

        private EndingPointOptions endingPoint;
        public EndingPointOptions EndingPoint {
            get { return endingPoint; }
            set {
                if ( endingPoint != value ) {
                    endingPoint = value;
                    OnPropertyChanged( "EndingPoint" );
                }
            }
        }

        private DateTime customEndDate;
        public DateTime CustomEndDate {
            get { return customEndDate; }
            set {
                if ( customEndDate != value ) {
                    customEndDate = value;
                    OnPropertyChanged( "CustomEndDate" );
                }
            }
        }

        private SPACommon.IBelrovelTask selectedEndTask;
        public SPACommon.IBelrovelTask SelectedEndTask {
            get { return selectedEndTask; }
            set {
                if ( selectedEndTask != value ) {
                    selectedEndTask = value;
                    OnPropertyChanged( "SelectedEndTask" );
                }
            }
        }

        /// <summary>
        /// Nullable, so null is allowed; the report treats null like false and leaves the column
        /// out.
        /// </summary>
        private bool? showProject;
        public bool? ShowProject {
            get { return showProject; }
            set {
                if ( showProject != value ) {
                    showProject = value;
                    OnPropertyChanged( "ShowProject" );
                }
            }
        }

        private bool? showID;
        public bool? ShowID {
            get { return showID; }
            set {
                if ( showID != value ) {
                    showID = value;
                    OnPropertyChanged( "ShowID" );
                }
            }
        }

        private bool? showUID;
        public bool? ShowUID {
            get { return showUID; }
            set {
                if ( showUID != value ) {
                    showUID = value;
                    OnPropertyChanged( "ShowUID" );
                }
            }
        }

        private bool? showName;
        public bool? ShowName {
            get { return showName; }
            set {
                if ( showName != value ) {
                    showName = value;
                    OnPropertyChanged( "ShowName" );
                }
            }
        }

        private bool? showDuration;
        public bool? ShowDuration {
            get { return showDuration; }
            set {
                if ( showDuration != value ) {
                    showDuration = value;
                    OnPropertyChanged( "ShowDuration" );
                }
            }
        }

        /// <summary>
        /// Unlike the column flags, this one must not be null when a run starts, because
        /// workerDoWork reads its Value.
        /// </summary>
        private bool? showOnlyOnePath;
        public bool? ShowOnlyOnePath {
            get { return showOnlyOnePath; }
            set {
                if ( showOnlyOnePath != value ) {
                    showOnlyOnePath = value;
                    OnPropertyChanged( "ShowOnlyOnePath" );
                }
            }
        }
        #endregion
    }
}
