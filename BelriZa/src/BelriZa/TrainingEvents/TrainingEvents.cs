/*
 * Delegates for a per-element visibility vote and a layer-loaded notification.
 */
using System.Windows;

namespace BelriZa.TrainingEvents
{
    public delegate bool TrainingIsVisibleHandler(UIElement adorned, object parameter);
    internal delegate void LayerLoadedEventHandler(UIElement target, object DataContext);
}
