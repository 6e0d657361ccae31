/*
 * A field-picker view model built on DependencyObject so WPF can bind to its properties and get
 * change notification. Value, SelectedColumn and MappedField are string dependency properties that
 * default to empty strings. Columns defaults to null until the constructor fills it with the names
 * of user fields of type "Text" from ProjectCriteriaManager. Because Columns is a plain List,
 * adding or removing items later does not notify bindings; only assigning a new list does.
 */
using System.Collections.Generic;
using System.Linq;

using System.Windows;
using System.Windows.Controls;


using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;


using SPACommon;
using SPACommon.Objects;

using SPAInternal.Objects;



namespace Reports.ViewModel
{
    public class MappedFieldPickerViewModel : DependencyObject
    {
        #region Dependency Properties

        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(string), typeof(MappedFieldPickerViewModel), new UIPropertyMetadata(""));

        public string Value
        {
            get { return (string)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        /// <summary>
        /// The registered default is null, so each instance gets its own list only when the
        /// constructor assigns one, and no default list is shared between instances.
        /// </summary>
        public static readonly DependencyProperty ColumnsProperty = DependencyProperty.Register("Columns", typeof(List<string>), typeof(MappedFieldPickerViewModel), new UIPropertyMetadata(null));

        public List<string> Columns
        {
            get { return (List<string>)GetValue(ColumnsProperty); }
            set { SetValue(ColumnsProperty, value); }
        }

        public static readonly DependencyProperty SelectedColumnProperty = DependencyProperty.Register("SelectedColumn", typeof(string), typeof(MappedFieldPickerViewModel), new UIPropertyMetadata(""));

        public string SelectedColumn
        {
            get { return (string)GetValue(SelectedColumnProperty); }
            set { SetValue(SelectedColumnProperty, value); }
        }

        public static readonly DependencyProperty MappedFieldProperty = DependencyProperty.Register("MappedField", typeof(string), typeof(MappedFieldPickerViewModel), new UIPropertyMetadata(""));

        public string MappedField
        {
            get { return (string)GetValue(MappedFieldProperty); }
            set { SetValue(MappedFieldProperty, value); }
        }

        #endregion

        #region Constructor

        public MappedFieldPickerViewModel()
        {
            // All fields should be of type 'Text'
            ProjectCriteriaManager cm = new ProjectCriteriaManager();
            // ToList takes a copy of the field names at construction time, so fields added later
            // are missing until a new list is assigned.
            this.Columns = cm.GetUserFieldsOfFieldType("Text").Select(p => p.Name).ToList();
        }

        #endregion

    }

}
