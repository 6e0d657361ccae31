/*
 * Base for closable workspace view models: CloseCommand raises RequestClose for listeners to act
 * on, while Parent and Current are plain settable links that this class never assigns.
 */
using System;
using System.Windows.Input;

namespace ProjectViewer.ViewModel
{
    public abstract class WorkspaceViewModel : ViewModelBase
    {
        private RelayCommand _closeCommand;
        protected WorkspaceViewModel() { }
        public ICommand CloseCommand
        {
            get
            {
                // The command is created on first access and reused after that.
                if (_closeCommand == null)
                    _closeCommand = new RelayCommand(param => this.OnRequestClose());

                return _closeCommand;
            }
        }

        public event EventHandler RequestClose;

        private void OnRequestClose()
        {
            // Copying the delegate first means the null check and the call see the same set of
            // handlers.
            EventHandler handler = this.RequestClose;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        public WorkspaceViewModel Parent
        {
            get;
            set;
        }

        public WorkspaceViewModel Current
        {
            get;
            set;
        }
    }
}
