/*
 * Lets a WPF WebBrowser be driven from bindings through three attached properties. A new
 * BindableSource value navigates the browser to that Uri. Changing CopyTrigger or PrintTrigger to
 * true calls a named script function in the loaded page. Each change callback acts only when the
 * target is a WebBrowser, so setting these on other elements has no effect.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Renderers.ViewModel
{
    /// <summary>
    /// An attached behavior that enables you to bind to the source property
    /// </summary>
    public static class WebBrowserUtility
    {
        /// <summary>
        /// A null value is ignored by the change callback, so clearing the binding leaves the
        /// current page displayed.
        /// </summary>
        public static readonly DependencyProperty BindableSourceProperty =
            DependencyProperty.RegisterAttached("BindableSource", typeof(Uri), typeof(WebBrowserUtility),
                                                new UIPropertyMetadata(null, BindableSourcePropertyChanged));

        public static Uri GetBindableSource(DependencyObject obj)
        {
            return (Uri)obj.GetValue(BindableSourceProperty);
        }

        public static void SetBindableSource(DependencyObject obj, Uri value)
        {
            obj.SetValue(BindableSourceProperty, value);
        }

        /// <summary>
        /// Defaults to false. WPF raises a change only when the value differs, so setting true
        /// twice runs the copy script once; the trigger must return to false before it can fire
        /// again.
        /// </summary>
        public static readonly DependencyProperty CopyTriggerProperty =
          DependencyProperty.RegisterAttached("CopyTrigger", typeof(bool), typeof(WebBrowserUtility),
                                              new UIPropertyMetadata(false, CopyTriggerPropertyChanged));

        public static bool GetCopyTrigger(DependencyObject obj)
        {
            return (bool)obj.GetValue(CopyTriggerProperty);
        }

        public static void SetCopyTrigger(DependencyObject obj, bool value)
        {
            obj.SetValue(CopyTriggerProperty, value);
        }

        /// <summary>
        /// Works like CopyTrigger: the print script runs on each change from false to true.
        /// </summary>
        public static readonly DependencyProperty PrintTriggerProperty =
          DependencyProperty.RegisterAttached("PrintTrigger", typeof(bool), typeof(WebBrowserUtility),
                                              new UIPropertyMetadata(false, PrintTriggerPropertyChanged));

        public static bool GetPrintTrigger(DependencyObject obj)
        {
            return (bool)obj.GetValue(PrintTriggerProperty);
        }

        public static void SetPrintTrigger(DependencyObject obj, bool value)
        {
            obj.SetValue(PrintTriggerProperty, value);
        }


        public static void BindableSourcePropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            var browser = o as WebBrowser;
            if (browser != null)
            {
                // A null Uri is skipped rather than assigned to Source.
                var uri = e.NewValue as Uri;
                if (uri != null)
                    browser.Source = uri;
            }
        }

        public static void CopyTriggerPropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            var browser = o as WebBrowser;
            // A change to false runs nothing and only re-arms the trigger.
            if (browser != null)
                if ((bool)e.NewValue)
                    browser.InvokeScript("copy_to_clipboard");
        }

        public static void PrintTriggerPropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            var browser = o as WebBrowser;
            // As with copying, only the change to true calls the page script.
            if (browser != null)
                if ((bool)e.NewValue)
                    browser.InvokeScript("printPage");
        }
    }
}
