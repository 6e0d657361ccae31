/*
 * Serves as the base for result view models that regenerate a report on a background worker and
 * expose it to a view through commands and change-notified properties. Refresh builds a fresh
 * worker each time and wires it to the derived class's work, progress and completion handlers. It
 * then points the results source at a refreshing page and starts the worker. All four commands can
 * execute only while no worker is busy, so refresh, copy, print and help are disabled while a
 * refresh runs. Copy and print do no work themselves; they pulse boolean properties that a bound
 * view reacts to.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using SPAInternal;
using SPAInternal.Objects;
using SPAInternal.UI;
using SPACommon;
using SPACommon.Objects;

#endregion

namespace Renderers.ViewModel
{
    public abstract class RefreshViewModel : INotifyPropertyChanged
    {
        #region Instance members

        /// <summary>
        /// Replaced on every refresh and null until the first one, which isWorkerIdle counts as
        /// idle.
        /// </summary>
        protected BackgroundWorkerEx worker;
        protected ExtractedTaskInformation info;
        protected string appDataFolder;
        protected string helpPath;
        protected bool canFilter;
        private List<IBelrovelTask> _tasks;
        private Uri _htmlResultsSource = null;
        private bool _resultsCopy = false, _resultsPrint = false;

        protected RefreshViewModel(ExtractedTaskInformation info, List<IBelrovelTask> tasks,  string helpPath) {
            this.info = info;
            this._tasks = tasks;
            this.helpPath = helpPath;
            RefreshCommand = new RelayCommand(Refresh, isWorkerIdle);
            CopyCommand = new RelayCommand(copy, isWorkerIdle);
            PrintCommand = new RelayCommand(print, isWorkerIdle);
            HelpCommand = new RelayCommand(help, isWorkerIdle);
            // Folder under the user's roaming application data that holds the refreshing.html page
            // shown while a refresh runs.
            appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                            @"\Belrovel Software\Belrovel Project Analyzer";

            //checking task provider can filter its results
            canFilter = false;
            // canFilter stays false when no provider matches info.TaskProviderId.
            var taskProvider = TaskProviderPluginManager.Instance.GetTaskProviderById(info.TaskProviderId);
            if (taskProvider != null) canFilter = taskProvider.CanRunFilter;
        }

        #endregion

        #region Refresh Members

        /// <summary>
        /// Derived classes build the report here on the worker thread and publish it in
        /// workerCompleted. Progress handling is optional because the base handler does nothing.
        /// </summary>
        protected abstract void workerDoWork(Object sender, DoWorkEventArgs e);
        protected abstract void workerCompleted(Object sender, RunWorkerCompletedEventArgs e);
        protected virtual void workerProgressChanged(Object sender, ProgressChangedEventArgs e) {}

        public void Refresh() {
            processReport();
        }

        #endregion

        private void processReport() {
            // Prepare the Background Worker
            worker = new BackgroundWorkerEx();
            worker.WorkerReportsProgress = true; //progress
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += workerDoWork;
            worker.RunWorkerCompleted += workerCompleted;
            worker.ProgressChanged += workerProgressChanged;

            // Clearing first makes the view see the source pass through null, so the refreshing
            // page is loaded again even when it is already the current source.
            HTMLResultsSource = null;
            HTMLResultsSource = new Uri(appDataFolder + @"\refreshing.html");

            // Run the Background Worker
            worker.RunWorkerAsync();
        }

        protected bool isWorkerIdle() {
            return worker == null || !worker.IsBusy;
        }

        private void copy() {
            // Setting false then true makes every copy request end in a change to true, even when
            // the flag is still true from an earlier request.
            ResultsCopy = false;
            ResultsCopy = true;
        }

        private void print() {
            ResultsPrint = false;
            ResultsPrint = true;
        }

        private void help() {
            try {
                System.Windows.Forms.Help.ShowHelp(null, helpPath);
            }
            catch (Exception ex) {
                // A help failure is shown to the user in a message box instead of escaping from
                // the command.
                MessageBox.Show(ex.Message);
                ex.ToFormattedExceptionString();
            }
        }

        #region Implementation of INotifyPropertyChanged

        public ICommand RefreshCommand { get; private set; }
        public ICommand CopyCommand { get; private set; }
        public ICommand PrintCommand { get; private set; }
        public ICommand HelpCommand { get; private set; }

        public List<IBelrovelTask> Tasks
        {
            get { return _tasks; }
            set
            {
                // Compares references, so only assigning a different list instance notifies;
                // adding or removing items in the current list raises nothing.
                if (_tasks != value)
                {
                    _tasks = value;
                    OnPropertyChanged("Tasks");
                }
            }
        }

        public Uri HTMLResultsSource
        {
            get { return _htmlResultsSource; }
            set
            {
                _htmlResultsSource = value;
                OnPropertyChanged("HTMLResultsSource");
            }
        }

        public bool ResultsCopy
        {
            get { return _resultsCopy; }
            set
            {
                _resultsCopy = value;
                OnPropertyChanged("ResultsCopy");
            }
        }

        public bool ResultsPrint
        {
            get { return _resultsPrint; }
            set
            {
                _resultsPrint = value;
                OnPropertyChanged("ResultsPrint");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

    }
}
