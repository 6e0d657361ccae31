// Stand-in for WPF's PresentationCore, copied beside the tests only: Mono has no WPF. It holds the
// WPF classes that the program's types use outside their screens (the metadata of dependency
// properties, whose base Mono's WindowsBase holds), so that view models run under Mono. On Windows
// the real, strong-named assembly is loaded instead.
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Windows
{
    public class UIPropertyMetadata : PropertyMetadata
    {
        public UIPropertyMetadata(object defaultValue)
            : base(defaultValue)
        {
        }

        public UIPropertyMetadata(PropertyChangedCallback propertyChangedCallback)
            : base(propertyChangedCallback)
        {
        }
    }
}
