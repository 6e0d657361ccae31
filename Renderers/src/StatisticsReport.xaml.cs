/*
 * Dialog that holds three task mappings, for LOE, discrete and PPkg tasks, each made of a
 * relationship plus a field name and value exposed as public properties. The caller fills these
 * properties, shows the window, and reads them back after OK. Each hyperlink opens a
 * TaskMappingDefinition dialog seeded with that mapping's current values and labelled for its
 * category. It writes the edited values back only when that dialog returns true.
 */
using SPAInternal;
using System.Windows;


namespace Renderers
{
    /// <summary>
    /// Interaction logic for StatisticsReport.xaml
    /// </summary>
    public partial class StatisticsReport : Window
    {

        private void hyperLinkSetLOETasks_Click(object sender, RoutedEventArgs e)
        {
            // The constructor takes the relationship, then the field name, then the value, in that
            // order.
            TaskMappingDefinition taskMapping = new TaskMappingDefinition(LOEMappingRelationship, LOEFieldName, LOETextFieldValue);
            // Configure titles
            taskMapping.MappingHeaderText = "LOE Tasks";
            taskMapping.NotIdentifiedText = "LOE Tasks are not identified in this file:";
            taskMapping.CustomFlagText = "LOE is a Custom flag field:";
            taskMapping.CustomTextFieldText = "LOE is a custom text field:";
            taskMapping.CustomFilterText = "LOE is a filter:";

            // A cancelled or closed mapping dialog returns false or null, which leaves the stored
            // mapping unchanged.
            if (taskMapping.ShowDialog() == true)
            {
                LOEMappingRelationship = taskMapping.Relationship;
                LOETextFieldValue = taskMapping.TextValue;
                LOEFieldName = taskMapping.FieldName;
            }
        }

        private void hyperLinkSetDiscreteTasks_Click(object sender, RoutedEventArgs e)
        {
            // Follows the same flow as the LOE handler, using the discrete properties.
            TaskMappingDefinition taskMapping = new TaskMappingDefinition(DiscreteMappingRelationship, DiscreteFieldName, DiscreteFieldValue);
            // Configure titles
            taskMapping.MappingHeaderText = "Discrete Tasks";
            taskMapping.NotIdentifiedText = "Discrete Tasks are not identified in this file:";
            taskMapping.CustomFlagText = "Discrete is a Custom flag field:";
            taskMapping.CustomTextFieldText = "Discrete is a custom text field:";
            taskMapping.CustomFilterText = "Discrete is a filter:";

            if (taskMapping.ShowDialog() == true)
            {
                DiscreteMappingRelationship = taskMapping.Relationship;
                DiscreteFieldValue = taskMapping.TextValue;
                DiscreteFieldName = taskMapping.FieldName;
            }
        }

        private void hyperLinkSetPPkgTasks_Click(object sender, RoutedEventArgs e)
        {
            // Follows the same flow again, using the PPkg properties.
            TaskMappingDefinition taskMapping = new TaskMappingDefinition(PPkgMappingRelationship, PPkgFieldName, PPkgFieldValue);
            // Configure titles
            taskMapping.MappingHeaderText = "PPkg Tasks";
            taskMapping.NotIdentifiedText = "PPkg Tasks are not identified in this file:";
            taskMapping.CustomFlagText = "PPkg is a Custom flag field:";
            taskMapping.CustomTextFieldText = "PPkg is a custom text field:";
            taskMapping.CustomFilterText = "PPkg is a filter:";

            if (taskMapping.ShowDialog() == true)
            {
                PPkgMappingRelationship = taskMapping.Relationship;
                PPkgFieldValue = taskMapping.TextValue;
                PPkgFieldName = taskMapping.FieldName;
            }
        }

        public string LastError { get; set; }
        /// <summary>
        /// These hold the seed values for the mapping dialogs and the results the caller reads;
        /// they change only through an accepted mapping dialog or direct assignment.
        /// </summary>
        public MappingRelationship PPkgMappingRelationship { get; set; }
        public MappingRelationship LOEMappingRelationship { get; set; }
        public MappingRelationship DiscreteMappingRelationship { get; set; }

        public string LOEFieldName { get; set; }
        public string LOETextFieldValue { get; set; }

        public string PPkgFieldName { get; set; }
        public string PPkgFieldValue { get; set; }

        public string DiscreteFieldName { get; set; }
        public string DiscreteFieldValue { get; set; }

        public StatisticsReport()
        {
            // Owner is set so the window stays above the main application window.
            Owner = Application.Current.MainWindow;
            InitializeComponent();
        }

        /// <summary>
        /// A true DialogResult makes the caller's ShowDialog return true, which signals that the
        /// mapping properties should be read.
        /// </summary>
        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }
    }
}
