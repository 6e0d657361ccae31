/*
 * Pairs a command with the label and icon path that menus and toolbars show for it. MainViewModel
 * builds its menu and toolbar entries this way.
 */
using System;
using System.Windows.Input;

namespace ProjectViewer.ViewModel
{
    public class CommandViewModel : ViewModelBase
    {
        public CommandViewModel(string displayName, ICommand command)
        {
            // A null command is rejected here, but a null label is accepted.
            if (command == null)
                throw new ArgumentNullException("command");
            base.DisplayName = displayName;
            Command = command;
        }

        public ICommand Command
        {
            get;
            private set;
        }
        public string ImagePath
        {
            get;
            set;
        }
    }
}
