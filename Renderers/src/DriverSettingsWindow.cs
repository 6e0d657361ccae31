using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;

namespace Renderers
{
    /// <summary>
    /// Plain settings dialog shared by the file renderers: a template document, an output folder
    /// and whatever rows the renderer adds. OK closes with a true dialog result.
    /// </summary>
    public class DriverSettingsWindow : Window
    {
        private StackPanel rows = new StackPanel() { Margin = new Thickness(10) };
        private TextBox textBoxTemplate;
        private TextBox textBoxOutputDirectory;
        private UIElement templateRow;

        public DriverSettingsWindow(string title, string templateFilter)
        {
            Title = title;
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            Owner = Application.Current == null ? null : Application.Current.MainWindow;

            textBoxTemplate = AddTextRow("Template document:", out templateRow);
            AddBrowseButton(templateRow, delegate
            {
                var dialog = new OpenFileDialog() { Filter = templateFilter, FileName = TemplateDocument };
                if (dialog.ShowDialog(this) == true)
                {
                    TemplateDocument = dialog.FileName;
                }
            });
            UIElement outputRow;
            textBoxOutputDirectory = AddTextRow("Output folder:", out outputRow);
            AddBrowseButton(outputRow, delegate
            {
                var dialog = new System.Windows.Forms.FolderBrowserDialog() { SelectedPath = OutputDirectory };
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    OutputDirectory = dialog.SelectedPath;
                }
            });

            var buttons = new StackPanel() { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right, Margin = new Thickness(0, 10, 0, 0) };
            var ok = new Button() { Content = "OK", Width = 75, IsDefault = true, Margin = new Thickness(0, 0, 6, 0) };
            ok.Click += delegate { DialogResult = true; };
            var cancel = new Button() { Content = "Cancel", Width = 75, IsCancel = true };
            buttons.Children.Add(ok);
            buttons.Children.Add(cancel);

            var root = new DockPanel();
            DockPanel.SetDock(buttons, Dock.Bottom);
            buttons.Margin = new Thickness(10);
            root.Children.Add(buttons);
            root.Children.Add(rows);
            Content = root;
        }

        public string TemplateDocument
        {
            get { return textBoxTemplate.Text; }
            set { textBoxTemplate.Text = value ?? ""; }
        }

        public string OutputDirectory
        {
            get { return textBoxOutputDirectory.Text; }
            set { textBoxOutputDirectory.Text = value ?? ""; }
        }

        /// <summary>
        /// Hides the template row for renderers that build their output without a template.
        /// </summary>
        public bool ShowTemplateFields
        {
            get { return templateRow.Visibility == Visibility.Visible; }
            set { templateRow.Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }

        protected TextBox AddTextRow(string label, out UIElement row)
        {
            var panel = new DockPanel() { Margin = new Thickness(0, 2, 0, 2) };
            panel.Children.Add(new Label() { Content = label, Width = 130 });
            var textBox = new TextBox() { Width = 320, VerticalContentAlignment = VerticalAlignment.Center };
            panel.Children.Add(textBox);
            rows.Children.Add(panel);
            row = panel;
            return textBox;
        }

        protected CheckBox AddCheckRow(string label)
        {
            var checkBox = new CheckBox() { Content = label, Margin = new Thickness(0, 4, 0, 4) };
            rows.Children.Add(checkBox);
            return checkBox;
        }

        protected void AddRow(UIElement element)
        {
            rows.Children.Add(element);
        }

        private void AddBrowseButton(UIElement row, RoutedEventHandler click)
        {
            var button = new Button() { Content = "...", Width = 24, Margin = new Thickness(4, 0, 0, 0) };
            button.Click += click;
            ((DockPanel)row).Children.Insert(1, button);
            DockPanel.SetDock(button, Dock.Right);
        }
    }
}
