/*
 * Top-level view model that holds the open workspaces (projects, About, License) and the commands
 * behind the menus. Opening a file runs from OpenProjectFile to the background worker and then to
 * openProject, which parses the .mpp file into a ProjectViewModel. The worker's completion handler
 * then adds that project to Workspaces and makes it current. Workspaces hooks each item's
 * RequestClose, so a close request disposes the item and removes it. SetActiveWorkspace and the
 * close, export and print commands all read or move the current item of the collection's default
 * view, so that view and Current must stay in step. Recently opened paths are kept in application
 * settings.
 */
using Microsoft.Win32;
using ProjectLibrary;
using ProjectLibrary.Mpp;
using ProjectLibrary.Mpp.Logging;
using ProjectViewer.Properties;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace ProjectViewer.ViewModel
{
    public class MainViewModel : WorkspaceViewModel
    {
        #region Fields
        /// <summary>
        /// Built lazily by the Commands and AdditionalCommands getters.
        /// </summary>
        ReadOnlyCollection<CommandViewModel> _commands;
        ReadOnlyCollection<CommandViewModel> _additionalCommands;
        ObservableCollection<WorkspaceViewModel> _workspaces;
        /// <summary>
        /// Backs IsLoadingProject. It is true from the start of a background load until the worker
        /// reports completion.
        /// </summary>
        bool _isLoadingProject;
        #endregion // Fields

        #region Private Helpers
        /// <summary>
        /// Runs openProject off the UI thread. Init attaches its handlers, so every constructor
        /// must call Init before any file is opened.
        /// </summary>
        BackgroundWorker bgWorker = new BackgroundWorker();
        public MainViewModel()
        {
            Init();
        }

        /// <summary>
        /// Calls CreateCommands and CreateAdditionalCommands for their side effect of setting the
        /// individual command properties. Their returned lists are dropped here; the Commands and
        /// AdditionalCommands getters build the lists when first read.
        /// </summary>
        void Init()
        {
            this.DisplayName = "Mpp Viewer";
            CreateCommands();
            CreateAdditionalCommands();
            bgWorker.WorkerReportsProgress = true;
            bgWorker.WorkerSupportsCancellation = true;

            bgWorker.DoWork += new DoWorkEventHandler(BgWorker_DoWork);
            bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BgWorker_RunWorkerCompleted);
        }

        /// <summary>
        /// Runs on the UI thread after BgWorker_DoWork finishes. It clears the loading flag first,
        /// so the flag is reset even when loading failed and Result is null. Only a non-null
        /// project is added and made current.
        /// </summary>
        private void BgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.IsLoadingProject = false;
            var project = e.Result as WorkspaceViewModel;
            if (project != null)
            {
                Workspaces.Add(project);
                SetActiveWorkspace(project);
            }
        }

        /// <summary>
        /// Worker-thread body. The argument is the file name passed to RunWorkerAsync, and the
        /// result is the ProjectViewModel from openProject, or null on failure.
        /// </summary>
        private void BgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = openProject(e.Argument.ToString());
        }

        /// <summary>
        /// Loads the given file synchronously, without the background worker, so the project is
        /// already in Workspaces and current when construction returns. A missing or unreadable
        /// file leaves Workspaces empty.
        /// </summary>
        public MainViewModel(string fileName)
        {
            Init();
            ProjectViewModel project = openProject(fileName);
            if (project != null)
            {
                Workspaces.Add(project);
                SetActiveWorkspace(project);
            }
        }
        #endregion // Private Helpers

        #region Presentation Properties
        public ReadOnlyCollection<CommandViewModel> Commands
        {
            get
            {
                if (_commands == null)
                {
                    List<CommandViewModel> cmds = CreateCommands();
                    _commands = new ReadOnlyCollection<CommandViewModel>(cmds);
                }
                return _commands;
            }
        }

        public ReadOnlyCollection<CommandViewModel> AdditionalCommands
        {
            get
            {
                if (_additionalCommands == null)
                {
                    List<CommandViewModel> cmds = CreateAdditionalCommands();
                    _additionalCommands = new ReadOnlyCollection<CommandViewModel>(cmds);
                }
                return _additionalCommands;
            }
        }

        /// <summary>
        /// Builds the License and About entries. The properties set first and the list entries are
        /// separate objects with the same actions, so any change to one set must be repeated in the
        /// other.
        /// </summary>
        private List<CommandViewModel> CreateAdditionalCommands()
        {
            LicCommand = new CommandViewModel(
                "License",
                new RelayCommand(param => this.ShowLicense())) { ImagePath = @"..\Images\license.ico" };

            AboutCommand = new CommandViewModel(
                "About",
                new RelayCommand(param => this.ShowAbout())) { ImagePath = @"..\Images\About.ico" };

            return new List<CommandViewModel>
            {
                new CommandViewModel(
                "License",
                new RelayCommand(param => this.ShowLicense())) { ImagePath = @"..\Images\license.ico" },
                new CommandViewModel(
                "About",
                new RelayCommand(param => this.ShowAbout())) { ImagePath = @"..\Images\About.ico" },
            };
        }

        /// <summary>
        /// Each call adds a new About workspace, even if one is already open, and makes it current.
        /// </summary>
        private object ShowAbout()
        {
            AboutViewModel about = new AboutViewModel();
            Workspaces.Add(about);
            SetActiveWorkspace(about);
            return true;
        }

        /// <summary>
        /// Like ShowAbout, each call adds a fresh License workspace.
        /// </summary>
        private object ShowLicense()
        {
            LicenseViewModel license = new LicenseViewModel();
            Workspaces.Add(license);
            SetActiveWorkspace(license);
            return true;
        }

        /// <summary>
        /// True while any workspace is open. ExportProjectFile still does nothing unless the
        /// current workspace is a project.
        /// </summary>
        public bool CanExportToExcel
        {
            get
            {
                return Workspaces.Count > 0;
            }
        }

        /// <summary>
        /// Same rule as CanExportToExcel; PrintProjectFile also needs a project workspace to be
        /// current.
        /// </summary>
        public bool CanPrint
        {
            get
            {
                return Workspaces.Count > 0;
            }
        }

        /// <summary>
        /// The About workspace is excluded because copying uses the text of Current.
        /// </summary>
        public bool CanCopyToClipboard
        {
            get
            {
                return Workspaces.Count > 0 && !(this.Current is AboutViewModel);
            }
        }

        /// <summary>
        /// The setter raises PropertyChanged on every assignment, even when the value is unchanged.
        /// </summary>
        public bool IsLoadingProject
        {
            get
            {
                return _isLoadingProject;
            }

            set
            {
                _isLoadingProject = value;
                OnPropertyChanged("IsLoadingProject");
            }
        }

        #endregion // Presentation Properties

        #region Commands
        /// <summary>
        /// Sets the Open, Close, Copy, Export, Print and Shutdown command properties. Only Open,
        /// Copy, Export and Print go in the returned list, and they are new instances separate from
        /// those properties. The Can* properties act as CanExecute, so Copy, Export and Print are
        /// disabled while no workspace is open.
        /// </summary>
        private List<CommandViewModel> CreateCommands()
        {
            OpenCommand = new CommandViewModel(
                            "Open",
                           new RelayCommand(param => this.OpenProjectFile(param))) { ImagePath = @"..\Images\Open.ico" };

            CloseCommand = new CommandViewModel(
                            "Close",
                           new RelayCommand(param => this.CloseCommandProjectFile(param))) { ImagePath = @"..\Images\Open.ico" };

            CopyToClipboardCommand = new CommandViewModel(
                           "Copy To",
                           new RelayCommand(param => this.CopyToClipboard(),
                                            param => this.CanCopyToClipboard)) { ImagePath = @"..\Images\Copy_32.ico" };


            ExportToCommand = new CommandViewModel(
                           "Export To",
                           new RelayCommand(param => this.ExportProjectFile(),
                                            param => this.CanExportToExcel)) { ImagePath = @"..\Images\ExportTo.ico" };

            PrintCommand = new CommandViewModel(
                           "Print",
                           new RelayCommand(param => this.PrintProjectFile(),
                                            param => this.CanPrint)) { ImagePath = @"..\Images\Print.ico" };

            this.AppExitCommandViewModel = new CommandViewModel("Shutdown", new RelayCommand(param => Application.Current.Shutdown()));

            return new List<CommandViewModel>
            {
                new CommandViewModel(
                            "Open",
                           new RelayCommand(param => this.OpenProjectFile(param))) { ImagePath = @"..\Images\Open.ico" },
                new CommandViewModel(
                           "Copy to",
                           new RelayCommand(param => this.CopyToClipboard(),
                                            param => this.CanCopyToClipboard)) { ImagePath = @"..\Images\Copy_32.ico" },
                new CommandViewModel(
                           "Export to",
                           new RelayCommand(param => this.ExportProjectFile(),
                                            param => this.CanExportToExcel)) { ImagePath = @"..\Images\ExportTo.ico" },
                new CommandViewModel(
                           "Print",
                           new RelayCommand(param => this.PrintProjectFile(),
                                            param => this.CanPrint)) { ImagePath = @"..\Images\Print.ico" },
           };
        }

        /// <summary>
        /// For a project, Current.ToString gives the text of that project's own current
        /// sub-workspace, or of the project when none is current.
        /// </summary>
        private void CopyToClipboard()
        {
            Clipboard.SetText(this.Current.ToString());
        }

        /// <summary>
        /// Runs the current workspace's own CloseCommand, then takes the default view's current
        /// item as the new Current. That item may be null when nothing remains open.
        /// </summary>
        private object CloseCommandProjectFile(object param)
        {
            if (this.Current != null)
            {
                this.Current.CloseCommand.Execute(null);

                ICollectionView collectionView = System.Windows.Data.CollectionViewSource.GetDefaultView(Workspaces);
                if (collectionView != null)
                {
                    this.Current = collectionView.CurrentItem as WorkspaceViewModel;
                }
            }

            return null;
        }
        #endregion // Commands

        #region Workspaces
        /// <summary>
        /// Returns the collection of available workspaces to display.
        /// A 'workspace' is a ViewModel that can request to be closed.
        /// </summary>
        public ObservableCollection<WorkspaceViewModel> Workspaces
        {
            // Creating the collection and attaching the change handler together means the handler
            // is in place before any item can be added.
            get
            {
                if (_workspaces == null)
                {
                    _workspaces = new ObservableCollection<WorkspaceViewModel>();
                    _workspaces.CollectionChanged += this.OnWorkspacesChanged;
                }
                return _workspaces;
            }
        }

        /// <summary>
        /// Hooks RequestClose on added workspaces and unhooks it from removed ones. This way only
        /// items still in the list can close themselves out of it.
        /// </summary>
        void OnWorkspacesChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null && e.NewItems.Count != 0)
            {
                foreach (WorkspaceViewModel workspace in e.NewItems)
                {
                    workspace.RequestClose += this.OnWorkspaceRequestClose;
                }
            }
            if (e.OldItems != null && e.OldItems.Count != 0)
            {
                foreach (WorkspaceViewModel workspace in e.OldItems)
                {
                    workspace.RequestClose -= this.OnWorkspaceRequestClose;
                }
            }
        }

        /// <summary>
        /// Disposes the workspace, then removes it. The removal fires OnWorkspacesChanged, which
        /// unhooks this handler from that workspace.
        /// </summary>
        void OnWorkspaceRequestClose(object sender, EventArgs e)
        {
            WorkspaceViewModel workspace = sender as WorkspaceViewModel;
            workspace.Dispose();
            this.Workspaces.Remove(workspace);
        }

        #endregion // Workspaces

        #region File Menu commands

        /// <summary>
        /// When the command parameter is given, it is taken as the file path, such as a recent-file
        /// entry. Otherwise the user picks a .mpp file. An empty path, as from a cancelled dialog,
        /// does nothing. The recent list is updated as soon as the load starts, before it is known
        /// whether the file opens.
        /// </summary>
        private object OpenProjectFile(object param)
        {
            try
            {
                string fileName = String.Empty;
                if (param != null)
                {
                    fileName = param.ToString();
                }
                else
                {
                    OpenFileDialog dlg = new OpenFileDialog();
                    dlg.Filter = "Microsoft Project Files| *.mpp";
                    if (dlg.ShowDialog() == true)
                    {
                        fileName = dlg.FileName;
                    }
                }

                if (!String.IsNullOrEmpty(fileName))
                {
                    this.IsLoadingProject = true;
                    // If a previous load is still running, BackgroundWorker throws here. The catch
                    // below logs the error and no second load starts.
                    bgWorker.RunWorkerAsync(fileName);
                    UpdateRecentFiles(fileName);
                    OnPropertyChanged("RecentFiles");
                }
            }
            catch (Exception ex)
            {
                LogManager.Instance.LogError("Failed to open file", ex);
            }
            return true;
        }

        /// <summary>
        /// Returns a ProjectViewModel for an existing file that parses, or null otherwise. Load
        /// errors are logged and shown in a message box, and a missing file gets its own message.
        /// An empty name returns null with no message. This is called both from the worker thread
        /// and from the file-name constructor.
        /// </summary>
        private ProjectViewModel openProject(string fileName)
        {
            if (!String.IsNullOrEmpty(fileName))
            {
                if (System.IO.File.Exists(fileName))
                {
                    try
                    {
                        MppHelper mppHelper = new MppHelper();
                        MppProject project = mppHelper.LoadProjectFile(fileName);
                        ProjectViewModel projViewModel = new ProjectViewModel(project);

                        return projViewModel;
                    }
                    catch (Exception ex)
                    {
                        LogManager.Instance.LogError("Error while loading", ex);
                        MessageBox.Show("Error while loading. " + ex.Message, "Load Error", MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
                else
                {
                    MessageBox.Show("File does not exist. Please select a valid file.", "Input", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }

            return null;
        }

        /// <summary>
        /// Keeps the list newest first. A path already present stays where it is, and settings are
        /// not saved in that case. With ten entries, index 9, the oldest, is removed before the new
        /// path goes to index 0, so the count stays at ten.
        /// </summary>
        private static void UpdateRecentFiles(string fileName)
        {
            // Settings may hold no collection before the first save.
            if (Settings.Default.RecentFiles == null)
                Settings.Default.RecentFiles = new System.Collections.Specialized.StringCollection();

            if (!Settings.Default.RecentFiles.Contains(fileName))
            {
                if (Settings.Default.RecentFiles.Count >= 10)
                {
                    Settings.Default.RecentFiles.RemoveAt(9);
                }
                Settings.Default.RecentFiles.Insert(0, fileName);
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// Exports the current project workspace to .xlsx. Nothing happens unless the default
        /// view's current item is a ProjectViewModel and the user confirms a file name. Building
        /// the DataSet and writing the workbook are caught separately, so each failure gets its own
        /// log entry and message. Writing is skipped when the DataSet could not be built.
        /// </summary>
        private object ExportProjectFile()
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Microsoft Excel Files| *.xlsx";
            saveFileDialog.DefaultExt = "*.xlsx";
            saveFileDialog.AddExtension = true;
            ICollectionView collectionView = System.Windows.Data.CollectionViewSource.GetDefaultView(Workspaces);
            ProjectViewModel workspace = collectionView.CurrentItem as ProjectViewModel;
            if (workspace != null)
            {
                if (saveFileDialog.ShowDialog() == true)
                {
                    bool dataSetCreated = false;
                    System.Data.DataSet ds = null;
                    try
                    {
                        ds = Utility.GetDataSet(workspace.Project, true);
                        dataSetCreated = true;
                    }
                    catch (Exception ex)
                    {
                        LogManager.Instance.LogError("Failed to generate dataset for export.", ex);
                        MessageBox.Show("Failed to generate dataset for export. " + ex.Message, "Export to Excel");
                    }
                    if (dataSetCreated)
                    {
                        try
                        {
                            ExcelDocumentHelper helper = new ExcelDocumentHelper();
                            helper.ExportToExcel(saveFileDialog.FileName, ds);
                        }
                        catch (Exception ex)
                        {
                            LogManager.Instance.LogError("Failed to create excel from the dataset", ex);
                            MessageBox.Show("Failed to create excel from the dataset" + ex.Message, "Export to Excel");
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Prints the first table of the current project's DataSet, paginated to the printer's
        /// printable area, with DisplayName as the job name. Unlike export, exceptions here are not
        /// caught.
        /// </summary>
        private object PrintProjectFile()
        {
            System.Windows.Controls.PrintDialog printDialog = new System.Windows.Controls.PrintDialog();
            ICollectionView collectionView = System.Windows.Data.CollectionViewSource.GetDefaultView(Workspaces);
            ProjectViewModel workspace = collectionView.CurrentItem as ProjectViewModel;
            if (printDialog != null && workspace != null && printDialog.ShowDialog() == true)
            {
                System.Data.DataSet ds = Utility.GetDataSet(workspace.Project, false);
                var paginator = new DataTablePaginator(ds.Tables[0], new Size(printDialog.PrintableAreaWidth, printDialog.PrintableAreaHeight));
                printDialog.PrintDocument(paginator, DisplayName);
            }
            return true;
        }
        #endregion // File Menu commands

        #region Private Helpers
        /// <summary>
        /// Moves the default view's current item, which the bound UI follows, and copies it into
        /// Current. The Debug.Assert is checked only in debug builds.
        /// </summary>
        void SetActiveWorkspace(WorkspaceViewModel workspace)
        {
            System.Diagnostics.Debug.Assert(Workspaces.Contains(workspace));
            ICollectionView collectionView = System.Windows.Data.CollectionViewSource.GetDefaultView(Workspaces);
            if (collectionView != null)
            {
                collectionView.MoveCurrentTo(workspace);

                this.Current = collectionView.CurrentItem as WorkspaceViewModel;
            }
        }
        #endregion // Private Helpers

        #region Commands
        public CommandViewModel CopyToClipboardCommand { get; set; }
        public CommandViewModel PrintCommand { get; set; }
        public CommandViewModel ExportToCommand { get; set; }
        public CommandViewModel OpenCommand { get; set; }
        public CommandViewModel CloseCommand { get; set; }
        public CommandViewModel LicCommand { get; set; }
        public CommandViewModel AboutCommand { get; set; }
        public CommandViewModel AppExitCommandViewModel { get; set; }

        #endregion // Commands

        #region Recent Files related code
        /// <summary>
        /// Read directly from settings, so it is null until a list has been saved. OpenProjectFile
        /// raises PropertyChanged for it after each update.
        /// </summary>
        public System.Collections.Specialized.StringCollection RecentFiles
        {
            get
            {
                return Settings.Default.RecentFiles;
            }
        }
        #endregion // Recent Files related code
    }
}
