/*
 * Attached properties Template, IsVisible and AdornerDataContext drive one ControlAdorner per
 * element in that element's AdornerLayer. A change to the template or the visibility goes through
 * UpdateAdorner, which creates, retemplates or removes the adorner, or queues a retry when the
 * element has no layer yet. When any TrainingIsVisibleHandler is registered, visibility comes from
 * those handlers, fed with the element's TrainableParameter, and the result is written back into
 * IsVisible, which can in turn add or remove the adorner. The handler list, the pending-retry list
 * and the last data context are static and shared by every element.
 */
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Documents;
using BelriZa.TrainingEvents;

namespace BelriZa
{
    public class Adorners
    {
        /// <summary>
        /// Records each handler added through the public event so ClearAllVisibilityListeners can
        /// unsubscribe them. A handler added twice is recorded twice.
        /// </summary>
        private static ArrayList delegates = new ArrayList();

        public static event TrainingIsVisibleHandler VisibilityCallBack
        {
            add
            {
                visibilityCallBack += value;
                delegates.Add(value);

            }
            remove
            {
                visibilityCallBack -= value;
                delegates.Remove(value);
            }
        }

        public static readonly DependencyProperty TemplateProperty =
            DependencyProperty.RegisterAttached("Template", typeof(ControlTemplate), typeof(Adorners),
              new PropertyMetadata(TemplateChanged)
            );
        /// <summary>
        /// No default is given, so IsVisible starts false; with no handlers registered, an adorner
        /// appears only after SetIsVisible(true).
        /// </summary>
        public static readonly DependencyProperty IsVisibleProperty =
            DependencyProperty.RegisterAttached("IsVisible", typeof(bool), typeof(Adorners),
              new PropertyMetadata(IsVisibleChanged)
            );
        /// <summary>
        /// Holds the element's live ControlAdorner, or null while none is shown.
        /// </summary>
        public static readonly DependencyProperty InternalAdornerProperty =
            DependencyProperty.RegisterAttached("InternalAdorner", typeof(ControlAdorner), typeof(Adorners));

        /// <summary>
        /// Its change handler passes each element's value to that element's own panel; an element
        /// without one gets the last value set.
        /// </summary>
        public static DependencyProperty AdornerDataContextProperty =
             DependencyProperty.RegisterAttached("AdornerDataContext", typeof(object), typeof(FrameworkElement),
             new PropertyMetadata(AdornerDataContextChanged)
         );

        private static event TrainingIsVisibleHandler visibilityCallBack;

        /// <summary>
        /// The last AdornerDataContext set on any element, used for elements that have no value of
        /// their own.
        /// </summary>
        private static object DataContext { get; set; }

        public static ControlTemplate GetTemplate(UIElement target)
        {
            return (ControlTemplate)target.GetValue(TemplateProperty);
        }
        public static void SetTemplate(UIElement target, ControlTemplate value)
        {
            target.SetValue(TemplateProperty, value);
        }

        private static void TemplateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // GetIsVisible can itself write IsVisible and re-enter UpdateAdorner through
            // IsVisibleChanged before this call runs.
            UpdateAdorner((UIElement)d, GetIsVisible((UIElement)d), (ControlTemplate)e.NewValue);
        }

        public static bool GetIsVisible(UIElement target)
        {
            // Not a plain read: when handlers exist this runs them and stores their verdict in
            // IsVisible.
            return RunInvocationForIsVisibleProperty(target);
        }

        public static void SetIsVisible(UIElement target, bool value)
        {
            target.SetValue(IsVisibleProperty, value);
        }

        private static bool RunInvocationForIsVisibleProperty(UIElement target)
        {
            bool visibleResponse = true;

            if (visibilityCallBack != null)
            {
                var delgs = visibilityCallBack.GetInvocationList();

                // Handlers run in subscription order and the first false wins. With A returning
                // true, B false and C true, C is never called and IsVisible becomes false.
                foreach (TrainingIsVisibleHandler d in delgs)
                {
                    visibleResponse = d(target, TrainableControl.GetTrainableParameter(target));

                    if (!visibleResponse)
                    {
                        target.SetValue(IsVisibleProperty, visibleResponse);
                        return visibleResponse;
                    }
                }


                // All handlers returned true, so true is stored even if false had been set
                // directly; storing an unchanged value raises no change callback.
                target.SetValue(IsVisibleProperty, visibleResponse);
                return visibleResponse;
            }
            else
            {
                // Without handlers the stored value is the answer.
                return (bool)target.GetValue(IsVisibleProperty);
            }
        }

        private static void IsVisibleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UpdateAdorner((UIElement)d, (bool)e.NewValue, GetTemplate((UIElement)d));
        }

        public static ControlAdorner GetInternalAdorner(DependencyObject target)
        {
            return (ControlAdorner)target.GetValue(InternalAdornerProperty);
        }
        public static void SetInternalAdorner(DependencyObject target, ControlAdorner value)
        {
            target.SetValue(InternalAdornerProperty, value);
            // Every newly registered panel picks up this element's own AdornerDataContext, or the
            // last one set when the element has none.
            UpdateDataContext((UIElement)target, GetAdornerDataContext((UIElement)target) ?? DataContext);
        }

        private static void UpdateAdorner(UIElement adorned)
        {
            UpdateAdorner(adorned, GetIsVisible(adorned), GetTemplate(adorned));
        }

        private static event LayerLoadedEventHandler AdornerLoaded;

        private static void OnAdornerLoaded(UIElement target, object datacontext)
        {
            if (AdornerLoaded != null)
                AdornerLoaded(target, datacontext);
        }

        private static void UpdateDataContextDelegate(UIElement target, object dataContext)
        {
            UpdateDataContext(target, dataContext);
        }

        private static ArrayList pendingLayerLoad = new ArrayList();

        private static void RetryUpdateAdorner(UIElement adorned)
        {
            // The entry is dropped before the check, so if the layer is still missing this retry
            // ends with nothing queued again.
            pendingLayerLoad.Remove(adorned);
            if (AdornerLayer.GetAdornerLayer(adorned) != null)
                UpdateAdorner(adorned);
        }

        /// <summary>
        /// With a layer present: no adorner, a template and visible creates one; an existing
        /// adorner, a template and visible gets the new template and data context; in every other
        /// case any existing adorner is removed.
        /// </summary>
        private static void UpdateAdorner(UIElement adorned, bool isVisible, ControlTemplate controlTemplate)
        {
            AdornerLayer adornerLayer = AdornerLayer.GetAdornerLayer(adorned);
            UpdateAdornerDelegate delegater = new UpdateAdornerDelegate(RetryUpdateAdorner);

            if (adornerLayer == null)
            {
                // Each element gets at most one pending retry. The retry clears its entry when it runs.
                if (!pendingLayerLoad.Contains(adorned))
                {
                    // Loaded priority runs the retry after layout, by which point the element is
                    // usually inside a tree with an adorner layer.
                    Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Loaded, delegater, adorned);
                    pendingLayerLoad.Add(adorned);
                }
                return;
            }

            pendingLayerLoad.Remove(adorned);

            ControlAdorner adorner = GetInternalAdorner(adorned);
            if ((adorner == null))
            {
                if ((controlTemplate != null))
                {
                    if (isVisible)
                    {
                        adorner = new ControlAdorner(adorned);
                        // The child is set before the adorner joins the layer because
                        // ControlAdorner.MeasureOverride measures the child directly; Focusable
                        // false keeps the overlay out of keyboard focus.
                        adorner.Child = new Control { Template = controlTemplate, Focusable = false };
                        adornerLayer.Add(adorner);
                        // Storing the adorner here also gives its child the element's data
                        // context.
                        SetInternalAdorner(adorned, adorner);
                    }
                }
            }
            else
            {
                if ((controlTemplate != null))
                {
                    if (isVisible)
                    {
                        var newControl = adorner.Child;
                        // The existing Control is reused and only its template changes.
                        newControl.Template = controlTemplate;
                        newControl.DataContext = GetAdornerDataContext(adorned) ?? DataContext;
                        return;
                    }
                }
                // Detaching the child before removal takes it out of the adorner's visual
                // children.
                adorner.Child = null;
                adornerLayer.Remove(adorner);
                SetInternalAdorner(adorned, null);

            }
        }

        private static void AdornerDataContextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Set before the update, so panels created later on elements without their own value
            // also receive this value.
            DataContext = e.NewValue;
            UpdateDataContext((UIElement)d, e.NewValue);
        }

        public static object GetAdornerDataContext(UIElement target)
        {
            return target.GetValue(AdornerDataContextProperty);
        }

        public static void SetAdornerDataContext(UIElement target, object value)
        {
            target.SetValue(AdornerDataContextProperty, value);
        }

        public static void ClearAllVisibilityListeners()
        {
            // Only handlers recorded in delegates are removed; afterwards GetIsVisible falls back
            // to the stored IsVisible.
            foreach (TrainingIsVisibleHandler d in delegates)
            {
                visibilityCallBack -= d;
            }
            delegates.Clear();
        }

        private static void UpdateDataContext(UIElement adornedElement, object trainingContent)
        {
            ControlAdorner adorner = GetInternalAdorner(adornedElement);

            if (adorner == null)
                return;
            // Uses the trainingContent argument passed for this element.
            adorner.Child.DataContext = trainingContent;
        }
    }

    /// <summary>
    /// Signature used to queue RetryUpdateAdorner through Dispatcher.BeginInvoke.
    /// </summary>
    public delegate void UpdateAdornerDelegate(UIElement adorned);
}
