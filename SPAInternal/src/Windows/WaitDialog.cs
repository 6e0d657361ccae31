using System.Windows;
using System.Windows.Controls;

namespace SPAInternal.Windows
{
    /// <summary>
    /// A small window over its owner telling the user to wait; the caller shows it before a slow
    /// call and closes it afterwards.
    /// </summary>
    public class WaitDialog : Window
    {
        private TextBlock textBlock;

        public WaitDialog(Window owner)
        {
            Owner = owner;
            WindowStartupLocation = owner != null ? WindowStartupLocation.CenterOwner : WindowStartupLocation.CenterScreen;
            WindowStyle = WindowStyle.ToolWindow;
            ResizeMode = ResizeMode.NoResize;
            SizeToContent = SizeToContent.WidthAndHeight;
            ShowInTaskbar = false;
            Title = Globals.ApplicationTitle;
            textBlock = new TextBlock { Margin = new Thickness(20), Text = "Please wait ..." };
            Content = textBlock;
        }

        public string WaitText
        {
            get { return textBlock.Text; }
            set { textBlock.Text = value; }
        }
    }
}
