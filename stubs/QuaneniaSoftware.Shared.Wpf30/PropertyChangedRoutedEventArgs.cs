// Stand-in for the vendor WPF control library QuaneniaSoftware.Shared.Wpf30: the routed event
// arguments (and handler type) its controls raise when a value property changes.
using System.Windows;

namespace QuaneniaSoftware.Windows
{
    public delegate void PropertyChangedRoutedEventHandler<T>(object sender, PropertyChangedRoutedEventArgs<T> e);

    public class PropertyChangedRoutedEventArgs<T> : RoutedEventArgs
    {
        public PropertyChangedRoutedEventArgs(RoutedEvent routedEvent, T oldValue, T newValue)
            : base(routedEvent)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public T OldValue { get; private set; }

        public T NewValue { get; private set; }

        protected override void InvokeEventHandler(System.Delegate genericHandler, object genericTarget)
        {
            ((PropertyChangedRoutedEventHandler<T>)genericHandler)(genericTarget, this);
        }
    }
}
