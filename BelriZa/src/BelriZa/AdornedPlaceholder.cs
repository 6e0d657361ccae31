/*
 * Stands in for the adorned element inside an adorner template. It walks up the visual tree to
 * find its enclosing Adorner and takes the adorned element's current rendered size as its own
 * desired size. On every measure it registers itself as the Placeholder of an enclosing
 * ControlAdorner, which uses it during arrange to line the template up with the element.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
namespace BelriZa
{
    public class AdornedPlaceholder : FrameworkElement
    {
        public Adorner Adorner
        {
            get
            {
                Visual parent = this;

                // Stops at the first Adorner ancestor; if there is none, the loop runs off the
                // tree root and the result is null.
                while (parent != null && !(parent is Adorner))
                {
                    parent = VisualTreeHelper.GetParent(parent) as Visual;
                }

                return parent as Adorner;
            }
        }

        public FrameworkElement AdornedElement
        {
            get
            {
                if (Adorner != null)
                {
                    return Adorner.AdornedElement as FrameworkElement;
                }

                return null;
            }
            set { }
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            ControlAdorner adorner = Adorner as ControlAdorner;

            if (adorner != null)
            {
                // Measure runs before the adorner's arrange, so Placeholder is set by the time
                // ControlAdorner.UpdateLocation reads it.
                adorner.Placeholder = this;
            }


            FrameworkElement adornedElement = this.AdornedElement;
            // availableSize is ignored; the desired size is always the adorned element's
            // ActualWidth and ActualHeight.
            return new Size(adornedElement.ActualWidth, adornedElement.ActualHeight);
        }
    }
}
