// Stand-in for the vendor WPF control library QuaneniaSoftware.Shared.Wpf30: RadioButtonList, a
// list box that shows each item beside a radio button; the checked button is the selected item.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace QuaneniaSoftware.Windows.Controls
{
    public class RadioButtonList : ListBox
    {
        public RadioButtonList()
        {
            SelectionMode = SelectionMode.Single;
            BorderThickness = new Thickness(0);
            Background = null;
            ItemContainerStyle = CreateItemStyle();
        }

        /// <summary>
        /// Each item's container draws a radio button bound to the item's selection, with the item
        /// as its content, so clicking the button or the item selects it.
        /// </summary>
        private static Style CreateItemStyle()
        {
            FrameworkElementFactory button = new FrameworkElementFactory(typeof(RadioButton));
            button.SetValue(FrameworkElement.MarginProperty, new Thickness(2));
            button.SetValue(Control.VerticalContentAlignmentProperty, VerticalAlignment.Center);
            button.SetBinding(ToggleButtonIsChecked, new Binding("IsSelected")
            {
                RelativeSource = RelativeSource.TemplatedParent,
                Mode = BindingMode.TwoWay
            });
            FrameworkElementFactory content = new FrameworkElementFactory(typeof(ContentPresenter));
            button.AppendChild(content);

            Style style = new Style(typeof(ListBoxItem));
            style.Setters.Add(new Setter(Control.TemplateProperty, new ControlTemplate(typeof(ListBoxItem)) { VisualTree = button }));
            return style;
        }

        private static DependencyProperty ToggleButtonIsChecked
        {
            get { return System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty; }
        }
    }
}
