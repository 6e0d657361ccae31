// Stand-in for the vendor WPF control library QuaneniaSoftware.Shared.Wpf30: Calendar.DateTimePicker,
// a date field with a drop-down calendar whose Value (DateTime?) raises ValueChanged.
using System;
using System.Windows;
using System.Windows.Controls;

namespace QuaneniaSoftware.Windows.Controls.Calendar
{
    public class DateTimePicker : ContentControl
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value", typeof(DateTime?), typeof(DateTimePicker),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        public static readonly RoutedEvent ValueChangedEvent = EventManager.RegisterRoutedEvent(
            "ValueChanged", RoutingStrategy.Bubble, typeof(PropertyChangedRoutedEventHandler<DateTime?>), typeof(DateTimePicker));

        private readonly DatePicker datePicker = new DatePicker();
        private bool updating;

        public DateTimePicker()
        {
            Focusable = false;
            Content = datePicker;
            datePicker.SelectedDateChanged += DatePicker_SelectedDateChanged;
        }

        /// <summary>
        /// The date and time shown; null when the field is empty. Picking a date keeps the time of
        /// day the value had.
        /// </summary>
        public DateTime? Value
        {
            get { return (DateTime?)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public event PropertyChangedRoutedEventHandler<DateTime?> ValueChanged
        {
            add { AddHandler(ValueChangedEvent, value); }
            remove { RemoveHandler(ValueChangedEvent, value); }
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DateTimePicker picker = (DateTimePicker)d;
            DateTime? value = (DateTime?)e.NewValue;
            picker.updating = true;
            picker.datePicker.SelectedDate = value.HasValue ? value.Value.Date : (DateTime?)null;
            picker.updating = false;
            picker.RaiseEvent(new PropertyChangedRoutedEventArgs<DateTime?>(ValueChangedEvent, (DateTime?)e.OldValue, value));
        }

        private void DatePicker_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            e.Handled = true;
            if (updating)
            {
                return;
            }
            DateTime? date = datePicker.SelectedDate;
            Value = date.HasValue ? date.Value.Date + (Value.HasValue ? Value.Value.TimeOfDay : TimeSpan.Zero) : (DateTime?)null;
        }
    }
}
