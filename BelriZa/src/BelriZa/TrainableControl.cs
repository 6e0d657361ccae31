using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;


namespace BelriZa
{
    /// <summary>
    /// Attached properties for a per-element parameter that is handed to every visibility callback
    /// when the element's panel visibility is evaluated.
    /// </summary>
    public class TrainableControl
    {
        static TrainableControl()
        {
            TrainableParameterProperty = DependencyProperty.RegisterAttached("TrainableParameter",
              typeof(object), typeof(FrameworkElement),
              new PropertyMetadata(TagsChanged)
            );
        }

        /// <summary>
        /// Every element whose parameter has ever changed, held weakly, so a later call can re-run the
        /// visibility callbacks on all of them. Entries of collected elements are dropped on refresh,
        /// and all entries are removed at once by ClearElementsWithTags.
        /// </summary>
        private static List<WeakReference> elementsWithTagsProperty = new List<WeakReference>();


        public static readonly DependencyProperty TrainableParameterProperty;

        /// <summary>
        /// Clears all elements
        /// </summary>
        public static void ClearElementsWithTags()
        {
            elementsWithTagsProperty.Clear();
        }

        public static void UpdateTrainableControls()
        {
            elementsWithTagsProperty.RemoveAll(r => !r.IsAlive);
            foreach (WeakReference reference in elementsWithTagsProperty)
            {
                UIElement element = reference.Target as UIElement;
                if (element == null)
                {
                    continue;
                }
                // Called for its side effect: GetIsVisible re-runs the callbacks and writes the
                // result to IsVisibleProperty, which can add or remove the panel.
                Adorners.GetIsVisible(element);
            }
        }

        public static object GetTrainableParameter(UIElement target)
        {
            return target.GetValue(TrainableParameterProperty);
        }

        public static void SetTrainableParameter(UIElement target, object value)
        {
            // The value is set before the refresh because the callbacks read it back through
            // GetTrainableParameter.
            target.SetValue(TrainableParameterProperty, value);
            //Refresh all adorners visibilty
            UpdateTrainableControls();
        }

        /// <summary>
        /// Adds the updated element to the list, this list is used to find elements when dynamically loaded
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void TagsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UIElement element = (UIElement)d;
            if (!elementsWithTagsProperty.Exists(r => r.Target == element))
            {
                elementsWithTagsProperty.Add(new WeakReference(element));
            }

        }
    }
}
