/*
 * WPF window code-behind whose constructor only loads the layout from its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;
using SPA.Reports.ViewModel;

namespace Reports {
    public partial class HardConstraints : Window {
        public HardConstraints()
        {
            InitializeComponent();
        }
    }
}
