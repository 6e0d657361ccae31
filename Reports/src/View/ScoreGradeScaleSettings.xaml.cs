/*
 * A dialog for editing a letter-grade scale, backed by a GradeScaleViewModel that is also its
 * DataContext. One constructor seeds the view model with existing grades; the other starts it with
 * its own default grades. After the window closes, the caller reads Grades from the view model. OK
 * sets DialogResult to true; the other button closes without setting it. Each grade text box is
 * checked when it loses focus, and only parsable values are passed on to RecalulateRanges.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using System.Windows.Input;
using System.Windows.Controls.Primitives;

using SPAInternal.Objects;
using Reports.ViewModel;

namespace Reports.View
{
    public partial class ScoreGradeScaleSettings : Window
    {
        private GradeScaleViewModel vm;

        public List<LetterGrade> Grades
        {
            get { return vm.Grades; }
        }

        public ScoreGradeScaleSettings()
        {
            vm = new GradeScaleViewModel();

            InitializeComponent();

            this.DataContext = vm;
        }

        public ScoreGradeScaleSettings(List<LetterGrade> grades)
        {
            vm = new GradeScaleViewModel(grades);

            InitializeComponent();

            this.DataContext = vm;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // If there's a parent window, assign it to this window
            if (this.Parent != null)
            {
                // Makes the window that contains the parent the owner of this dialog.
                this.Owner = Window.GetWindow(this.Parent);
            }
        }

        public void DragWindow(object sender, MouseButtonEventArgs args)
        {
            DragMove();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult to true lets a caller of ShowDialog tell OK apart from a plain
            // close.
            DialogResult = true;
            this.Close();
        }

        #region Validate numerical input
        
        /// <summary>
        /// Returns -1 as the "no usable value" marker. Empty text skips TryParse and keeps -1.
        /// "abc" fails TryParse, which sets val to 0, so val is reset to -1. "85" returns 85.
        /// </summary>
        private double GetTextBoxValue(TextBox tb)
        {
            double val = -1;
            if (!string.IsNullOrEmpty(tb.Text) && !double.TryParse(tb.Text, out val))
            {
                val = -1;
            }
            return val;
        }

        private void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            var tb = sender as TextBox;
            if (tb != null)
            {
                // The grade comes from the text box's Tag; it is null when the Tag is not a
                // LetterGrade.
                var grade = tb.Tag as LetterGrade;

                double val = GetTextBoxValue(tb);

                // Any value above the -1 marker passes, so empty or unparsable input leaves the
                // ranges unchanged.
                if (val > -1)
                {
                    vm.RecalulateRanges(grade, val);
                }                
            }
        }

        #endregion

    }
}
