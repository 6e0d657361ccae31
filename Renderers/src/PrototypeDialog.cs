using System.Windows;
using System.Windows.Controls;

namespace Renderers
{
    /// <summary>
    /// Plain dialog of the GASP report prototype: a title, a short explanation and OK/Cancel.
    /// OK closes with a true dialog result.
    /// </summary>
    public class PrototypeDialog : Window
    {
        public PrototypeDialog(string title, string text)
        {
            Title = title;
            Width = 360;
            SizeToContent = SizeToContent.Height;
            ResizeMode = ResizeMode.NoResize;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;

            var panel = new StackPanel() { Margin = new Thickness(10) };
            panel.Children.Add(new TextBlock() { Text = text, TextWrapping = TextWrapping.Wrap });
            var buttons = new StackPanel() { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right, Margin = new Thickness(0, 10, 0, 0) };
            var ok = new Button() { Content = "OK", Width = 75, IsDefault = true, Margin = new Thickness(0, 0, 6, 0) };
            ok.Click += delegate { DialogResult = true; };
            buttons.Children.Add(ok);
            buttons.Children.Add(new Button() { Content = "Cancel", Width = 75, IsCancel = true });
            panel.Children.Add(buttons);
            Content = panel;
        }
    }
}
