using System.Windows;
using System.Windows.Media;

namespace SPAInternal
{
    public class WPFHelpers
    {
        /// <summary>
        /// The first element of type T below the given one, searching depth first; null when there
        /// is none.
        /// </summary>
        public static T FindVisualChild<T>(DependencyObject parent) where T : DependencyObject
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                T found = child as T ?? FindVisualChild<T>(child);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
    }
}
