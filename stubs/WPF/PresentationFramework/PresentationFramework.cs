// Stand-in for WPF's PresentationFramework, copied beside the tests only: Mono has no WPF. It holds
// the WPF classes that the program's types derive from or name in their signatures, so that those
// types load under Mono and their non-WPF code can run. No WPF behaviour is here; on Windows the
// real, strong-named assembly is loaded instead.
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Windows
{
    public class Window
    {
    }
}

namespace System.Windows.Markup
{
    public interface IStyleConnector
    {
        void Connect(int connectionId, object target);
    }
}

namespace System.Windows.Controls
{
    public class UserControl
    {
    }
}

namespace System.Windows
{
    public enum MessageBoxButton
    {
        OK = 0,
        OKCancel = 1,
        YesNoCancel = 3,
        YesNo = 4
    }

    public enum MessageBoxImage
    {
        None = 0,
        Question = 32
    }

    public enum MessageBoxResult
    {
        None = 0,
        OK = 1,
        Cancel = 2,
        Yes = 6,
        No = 7
    }

    public enum MessageBoxOptions
    {
        None = 0,
        DefaultDesktopOnly = 0x20000
    }

    /// <summary>
    /// There is no one to ask here: the message box answers its default button.
    /// </summary>
    public sealed class MessageBox
    {
        public static MessageBoxResult Show(string messageBoxText)
        {
            return MessageBoxResult.OK;
        }

        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon, MessageBoxResult defaultResult, MessageBoxOptions options)
        {
            return defaultResult;
        }

        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon)
        {
            return button == MessageBoxButton.OK ? MessageBoxResult.OK : MessageBoxResult.None;
        }
    }
}
