/*
 * Attached TrainingContent property whose changes are copied into the DataContext of the element's
 * ControlAdorner child. An element with no adorner at that moment is skipped, and nothing here
 * reapplies the value once an adorner appears.
 */
using System.Windows;
using System.Windows.Controls;
namespace BelriZa
{
    public class MentorTraining
    {
        public static readonly DependencyProperty TrainingContentProperty =
               DependencyProperty.RegisterAttached("TrainingContent", typeof(object), typeof(MentorTraining), new PropertyMetadata(TrainingContentChanged));
        public static object GetTrainingContent(UIElement target)
        {
            return target.GetValue(TrainingContentProperty);
        }

        public static void SetTrainingContent(UIElement target, object value)
        {
            target.SetValue(TrainingContentProperty, value);
        }

        public static void TrainingContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UpdateTrainingContent((UIElement)d, e.NewValue);
        }

        private static void UpdateTrainingContent(UIElement adornedElement)
        {
            UpdateTrainingContent(adornedElement, GetTrainingContent(adornedElement));
        }

        private static void UpdateTrainingContent(UIElement adornedElement, object trainingContent)
        {
            ControlAdorner adorner = Adorners.GetInternalAdorner(adornedElement);

            if (adorner == null)
                return;
            // Writes the same DataContext that Adorners sets, so whichever of the two runs last
            // decides what the template shows.
            adorner.Child.DataContext = trainingContent;
        }


    }
}
