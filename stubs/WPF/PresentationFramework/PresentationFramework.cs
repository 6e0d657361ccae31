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
