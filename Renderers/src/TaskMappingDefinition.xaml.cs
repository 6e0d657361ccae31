/*
 * Dialog for choosing how a task maps to project data: not identified, a step filter, a
 * user-definable flag field, or a word tag made of a string field plus a text value. The
 * constructor only stores the starting mapping. Window_Loaded fills the three combo boxes, checks
 * the matching radio button and selects the stored field name. OK rebuilds FieldName, TextValue
 * and Relationship from the controls, and callers read those properties once DialogResult is true.
 * Five string dependency properties let callers retitle the window and relabel the radio buttons
 * through change callbacks.
 */
using System.Windows;
using System.Windows.Controls;

using SPAInternal;

namespace Renderers
{
    public partial class TaskMappingDefinition : Window
    {
        /// <summary>
        /// Holds the starting mapping until OK replaces it with the user's choice; UpdateFilterText
        /// reads it to decide which combo box gets the selection.
        /// </summary>
        private MappingRelationship relationship;
        /// <summary>
        /// The setter goes through SetValue, so the registered change callback runs and updates the
        /// window title.
        /// </summary>
        public string MappingHeaderText
        {
            set { SetValue(MappingHeaderTextProperty, value); }
            get { return (string)GetValue(MappingHeaderTextProperty); }
        }
        public string NotIdentifiedText
        {
            set { SetValue(NotIdentifiedTextProperty, value); }
            get { return (string)GetValue(NotIdentifiedTextProperty); }
        }
        public string CustomFlagText
        {
            set { SetValue(CustomFlagTextProperty, value); }
            get { return (string)GetValue(CustomFlagTextProperty); }
        }
        public string CustomTextFieldText
        {
            set { SetValue(CustomTextFieldTextProperty, value); }
            get { return (string)GetValue(CustomTextFieldTextProperty); }
        }
        public string CustomFilterText
        {
            set { SetValue(CustomFilterTextProperty, value); }
            get { return (string)GetValue(CustomFilterTextProperty); }
        }

        public MappingRelationship Relationship
        {
            get { return relationship; }
        }
        /// <summary>
        /// The filter list comes from this instance, while the flag and string field lists come
        /// from static ProjectUtils methods.
        /// </summary>
        private ProjectUtils projectUtils = new ProjectUtils();
        string fieldName = "";
        public string FieldName { get { return fieldName; } }
        string textValue = "";
        public string TextValue { get { return textValue; } }
        /// <summary>
        /// Only stores the starting values; the controls are filled in Window_Loaded, because the
        /// combo boxes have no items until then.
        /// </summary>
        public TaskMappingDefinition(MappingRelationship relationship, string fieldName, string textValue)
        {
            this.fieldName = fieldName;
            this.textValue = textValue;
            this.relationship = relationship;
            this.Owner = Application.Current.MainWindow;
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: the item sources must be set before UpdateFilterText assigns
        /// SelectedItem, or there is no item to match. Checking a radio button raises its Checked
        /// handler, which calls UpdateControls and enables the matching combo box.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.comboBoxFilterList.ItemsSource = projectUtils.GetFilterList();
            this.comboBoxFlagFields.ItemsSource = ProjectUtils.GetUserDefinableFlagFields();
            this.comboBoxTextFields.ItemsSource = ProjectUtils.GetUserDefinableStringFields();
            SetRelationshipRadioButton(relationship);
            UpdateFilterText(fieldName);
            this.textBoxCustomTextValue.Text = textValue;
            this.Activate();
        }

        /// <summary>
        /// All three outputs are reset first, so with NotIdentified or nothing checked the result
        /// is NotIdentified with empty strings. Example: with the flag option checked and the flag
        /// combo showing "Flag3", FieldName becomes "Flag3", Relationship becomes FlagFilter and
        /// TextValue stays empty; only the word-tag option keeps the text box value. Setting
        /// DialogResult on a dialog shown with ShowDialog also closes it.
        /// </summary>
        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            textValue = "";
            fieldName = "";
            relationship = MappingRelationship.NotIdentified;
            if (this.radioButtonCustomFilter.IsChecked == true)
            {
                fieldName = this.comboBoxFilterList.Text;
                relationship = MappingRelationship.StepFilter;
            }
            if (this.radioButtonCustomFlag.IsChecked == true)
            {
                fieldName = this.comboBoxFlagFields.Text;
                relationship = MappingRelationship.FlagFilter;
            }
            if (this.radioButtonCustomText.IsChecked == true)
            {
                fieldName = this.comboBoxTextFields.Text;
                relationship = MappingRelationship.WordTag;
                textValue = this.textBoxCustomTextValue.Text;
            }
            this.DialogResult = true;
        }

        /// <summary>
        /// Handles the four listed values; any other value checks no radio button from here.
        /// </summary>
        private void SetRelationshipRadioButton(MappingRelationship relationship)
        {
            switch (relationship)
            {
                case MappingRelationship.WordTag:
                    radioButtonCustomText.IsChecked = true;
                    break;
                case MappingRelationship.FlagFilter:
                    radioButtonCustomFlag.IsChecked = true;
                    break;
                case MappingRelationship.StepFilter:
                    radioButtonCustomFilter.IsChecked = true;
                    break;
                case MappingRelationship.NotIdentified:
                    radioButtonNotIdentified.IsChecked = true;
                    break;
            }
        }


        /// <summary>
        /// The default is an empty string, and the callback runs only when the value actually
        /// changes, so assigning an empty string at first leaves the title as it is.
        /// </summary>
        public static readonly DependencyProperty MappingHeaderTextProperty =
            DependencyProperty.Register("MappingHeaderText", typeof(string), typeof(TaskMappingDefinition),
                new UIPropertyMetadata(string.Empty, MappingHeaderTextChanged));

        static void MappingHeaderTextChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            var window = source as TaskMappingDefinition;
            window.UpdateMappingHeaderText(e.NewValue.ToString());
        }
        private void UpdateMappingHeaderText(string newText)
        {
            this.Title = newText;
        }

        /// <summary>
        /// Relabels the not-identified radio button through NotIdentifiedTextChanged.
        /// </summary>
        public static readonly DependencyProperty NotIdentifiedTextProperty =
            DependencyProperty.Register("NotIdentifiedText", typeof(string), typeof(TaskMappingDefinition),
                new UIPropertyMetadata(string.Empty, NotIdentifiedTextChanged));

        static void NotIdentifiedTextChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            var window = source as TaskMappingDefinition;
            window.UpdateNotIdentifiedText(e.NewValue.ToString());
        }
        private void UpdateNotIdentifiedText(string newText)
        {
            this.radioButtonNotIdentified.Content = newText;
        }

        /// <summary>
        /// Relabels the flag radio button through CustomFlagTextChanged.
        /// </summary>
        public static readonly DependencyProperty CustomFlagTextProperty =
            DependencyProperty.Register("CustomFlagText", typeof(string), typeof(TaskMappingDefinition),
                new UIPropertyMetadata(string.Empty, CustomFlagTextChanged));

        static void CustomFlagTextChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            var window = source as TaskMappingDefinition;
            window.UpdateCustomFlagTextChanged(e.NewValue.ToString());
        }
        private void UpdateCustomFlagTextChanged(string newText)
        {
            this.radioButtonCustomFlag.Content = newText;
        }

        /// <summary>
        /// Relabels the text-field radio button through CustomTextFieldTextChanged.
        /// </summary>
        public static readonly DependencyProperty CustomTextFieldTextProperty =
            DependencyProperty.Register("CustomTextFieldText", typeof(string), typeof(TaskMappingDefinition),
                new UIPropertyMetadata(string.Empty, CustomTextFieldTextChanged));

        static void CustomTextFieldTextChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            var window = source as TaskMappingDefinition;
            window.UpdateCustomTextFieldTextChanged(e.NewValue.ToString());
        }
        private void UpdateCustomTextFieldTextChanged(string newText)
        {
            this.radioButtonCustomText.Content = newText;
        }

        /// <summary>
        /// Relabels the filter radio button through CustomFilterTextChanged.
        /// </summary>
        public static readonly DependencyProperty CustomFilterTextProperty =
            DependencyProperty.Register("CustomFilterText", typeof(string), typeof(TaskMappingDefinition),
                new UIPropertyMetadata(string.Empty, CustomFilterTextChanged));

        static void CustomFilterTextChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            var window = source as TaskMappingDefinition;
            window.UpdateCustomFilterTextChanged(e.NewValue.ToString());
        }
        private void UpdateCustomFilterTextChanged(string newText)
        {
            this.radioButtonCustomFilter.Content = newText;
        }


        /// <summary>
        /// Copies a new value into the custom text box, in the same shape as the other change
        /// callbacks.
        /// </summary>
        private static void TextFieldValueChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            var window = source as TaskMappingDefinition;
            window.UpdateTextFieldValue(e.NewValue.ToString());
        }
        private void UpdateTextFieldValue(string newText)
        {
            textBoxCustomTextValue.Text = newText;
        }

        /// <summary>
        /// Routes a new field name through UpdateFilterText, so which combo box receives it depends
        /// on the current relationship.
        /// </summary>
        private static void FieldNameValueChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            var window = source as TaskMappingDefinition;
            window.UpdateFieldNameValue(e.NewValue.ToString());
        }
        private void UpdateFieldNameValue(string newText)
        {
            UpdateFilterText(newText);
        }


        /// <summary>
        /// Picks the target from the relationship field, not from the checked radio button, and
        /// NotIdentified changes nothing. SelectedItem takes effect only when filterName equals one
        /// of the combo box items; for example, "Text5" selects an entry only if
        /// GetUserDefinableStringFields returned "Text5".
        /// </summary>
        private void UpdateFilterText(string filterName)
        {
            switch (relationship)
            {
                case MappingRelationship.WordTag:
                    comboBoxTextFields.SelectedItem = filterName;
                    break;
                case MappingRelationship.FlagFilter:
                    comboBoxFlagFields.SelectedItem = filterName;
                    break;
                case MappingRelationship.StepFilter:
                    comboBoxFilterList.SelectedItem = filterName;
                    break;
            }
        }

        /// <summary>
        /// All four Checked handlers call UpdateControls. Checking another button in the same group
        /// unchecks this one without raising Checked on it, so the shared recalculation covers
        /// every combo box.
        /// </summary>
        private void radioButtonNotIdentified_Checked(object sender, RoutedEventArgs e)
        {
            UpdateControls();
        }

        private void radioButtonCustomText_Checked(object sender, RoutedEventArgs e)
        {
            UpdateControls();
        }

        private void radioButtonCustomFilter_Checked(object sender, RoutedEventArgs e)
        {
            UpdateControls();
        }

        private void radioButtonCustomFlag_Checked(object sender, RoutedEventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// Enables each combo box only while its own radio button is checked; the custom text box
        /// is not changed here.
        /// </summary>
        private void UpdateControls()
        {
            comboBoxFilterList.IsEnabled = radioButtonCustomFilter.IsChecked == true ? true : false;
            comboBoxFlagFields.IsEnabled = radioButtonCustomFlag.IsChecked == true ? true : false;
            comboBoxTextFields.IsEnabled = radioButtonCustomText.IsChecked == true ? true : false;
        }

    }
}
