/*
 * Drives a WPF dialog for choosing how a criterion's score is graded, keeping a shared
 * GradingValues object and the visible panels in step. Each grading-type radio handler flags
 * criteriaChanged (unless initializing), writes GradingType, then shows the matching panels,
 * colour circles and help text. The higher/lower handlers and the colour-count buttons route
 * through ColorsChanged, which picks the threshold panels and remembers the two- or three-colour
 * choice per direction. Numeric text boxes parse into LeftValue, MiddleValue or RightValue and
 * call UpdateScales, which for Ideal grading recomputes the range labels; the updating flag keeps
 * programmatic text writes from re-entering those handlers.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using SPACommon;
using SPAInternal.Objects;
using SPAInternal;

namespace Renderers
{
    /// <summary>
    /// Interaction logic for ChangeThresholds.xaml
    /// </summary>
    public partial class ChangeThresholds : Window
    {
        
        #region variables

        /// <summary>
        /// Set while code rewrites a text box, so the TextChanged handlers skip parsing and
        /// UpdateScales for that change; UpdateScales also sets it from its argument and clears it
        /// before returning.
        /// </summary>
        private bool updating = false;
        /// <summary>
        /// Grading settings that every handler reads and writes: GradingType, ScoreColorCount,
        /// ScoreType and three numeric values. The numeric fields are shared between modes, e.g.
        /// MiddleValue holds the two-colour threshold, the three-colour right threshold and the
        /// Ideal green range, so switching mode reuses whatever was last typed.
        /// </summary>
        private GradingValues gradingValues;
        /// <summary>
        /// Becomes true the first time a handler runs while initializing is false, and is exposed
        /// through CriteriaChanged.
        /// </summary>
        private bool criteriaChanged = false;
        /// <summary>
        /// While true, handlers still update the display and gradingValues but do not count as a
        /// user change.
        /// </summary>
        private bool initializing = true;
        /// <summary>
        /// Per direction (HigherIsBetter or LowerIsBetter), true when two colours were last chosen
        /// and false for three; written by ColorsChanged and read back when that direction is
        /// reselected. A direction with no entry defaults to two colours.
        /// </summary>
        private Dictionary<GradingType, bool> rememberedColorSelection = new Dictionary<GradingType, bool>();
       
        #endregion
        
        #region constructors

        public ChangeThresholds()
        {
            this.InitializeComponent();
        }
               
        #endregion

        #region properties

        /// <summary>
        /// True once any handler has run with initializing false, even if the values were later set
        /// back to what they were.
        /// </summary>
        public bool CriteriaChanged
        {
            get { return criteriaChanged; }
        }


        #endregion

        private void HyperlinkWhichScale_Click(object sender, RoutedEventArgs e)
        {

        }

        private void RadioButtonNoGrade_Click(object sender, RoutedEventArgs e)
        {
            // Clicks while initializing lay out the panels but are not counted as user changes.
            if (!initializing)
                criteriaChanged = true;

            SetNoGradePanels();
        }

        /// <summary>
        /// Hides every colour and threshold panel and shows only two help lines. Collapsed removes
        /// an element from layout while Hidden keeps its space reserved, so the threshold area
        /// keeps its footprint.
        /// </summary>
        private void SetNoGradePanels()
        {
            gradingValues.GradingType = GradingType.NoGrade;
            // score indicators panel
            ColorIndicatorsPanel.Visibility = Visibility.Collapsed;
            TwoColorPanel.Visibility = Visibility.Collapsed;
            ThreeColorPanel.Visibility = Visibility.Collapsed;
            IsCompliantPanel.Visibility = Visibility.Collapsed;
            NormalTwoColorThresholds.Visibility = Visibility.Hidden;
            NormalThreeColorThresholds.Visibility = Visibility.Hidden;
            IdealThresholds.Visibility = Visibility.Hidden;
            ThreeColorIdealGraphics.Visibility = Visibility.Hidden;
            TwoColorIdealGraphics.Visibility = Visibility.Hidden;
            IdealControls.Visibility = Visibility.Hidden;
            TextBlockThresholdHelpText1.Visibility = Visibility.Visible;
            TextBlockThresholdHelpText2.Visibility = Visibility.Visible;
            TextBlockThresholdHelpText3.Visibility = Visibility.Collapsed;
            TextBlockThresholdHelpText1.Text = "No grade will be assigned to this criteria.";
            TextBlockThresholdHelpText2.Text = "Only the score itself will be displayed.";
            
            
        }

        private void RadioButtonHigherIsBetter_Click(object sender, RoutedEventArgs e)
        {
            if (!initializing)
                criteriaChanged = true;

            // initialize values
            gradingValues.GradingType = GradingType.HigherIsBetter;

            // manage panels
            bool twoColors = true;
            // Restore the colour count last used for this direction, defaulting to two.
            // ScoreColorCount must be set before SetNonIdealPanels, because that method reads it
            // to choose which threshold panel and help lines to show.
            if (rememberedColorSelection.ContainsKey(GradingType.HigherIsBetter) == true)
                twoColors = rememberedColorSelection[GradingType.HigherIsBetter];
            gradingValues.ScoreColorCount = twoColors ? 2 : 3;
            SetNonIdealPanels(true);
            // Setting IsChecked in code does not raise the radio buttons' Click events, so
            // ColorsChanged is called directly to lay out the thresholds and record the choice.
            RadioButtonTwoColors.IsChecked = twoColors;
            RadioButtonThreeColors.IsChecked = !twoColors;
            ColorsChanged(twoColors);
        }

        private void RadioButtonLowerIsBetter_Click(object sender, RoutedEventArgs e)
        {
            if (!initializing)
                criteriaChanged = true;

            // initialize values
            gradingValues.GradingType = GradingType.LowerIsBetter;

            // manage panels
            bool twoColors = true;
            // Same flow as the higher-is-better handler; SetNonIdealPanels(false) reverses the
            // colour order so green sits on the low side.
            if (rememberedColorSelection.ContainsKey(GradingType.LowerIsBetter) == true)
                twoColors = rememberedColorSelection[GradingType.LowerIsBetter];
            gradingValues.ScoreColorCount = twoColors ? 2 : 3;
            SetNonIdealPanels(false);
            RadioButtonTwoColors.IsChecked = twoColors;
            RadioButtonThreeColors.IsChecked = !twoColors;
            ColorsChanged(twoColors);
        }

        private void RadioButtonIdealValue_Click(object sender, RoutedEventArgs e)
        {
            if (!initializing)
                criteriaChanged = true;

            SetIdealPanels();
        }

        private void SetIdealPanels()
        {
            gradingValues.GradingType = GradingType.Ideal;

            // score indicators panel
            ColorIndicatorsPanel.Visibility = Visibility.Visible;
            // Picks the two- or three-colour ideal graphic from ScoreColorCount (anything above 2
            // means three). ColorsChanged then re-lays out the threshold panels from the
            // two-colour radio button, and it is what makes IdealThresholds visible.
            bool twoColors = true;
            if (gradingValues.ScoreColorCount > 2)
                twoColors = false;
            TwoColorPanel.Visibility = Visibility.Visible;
            ThreeColorPanel.Visibility = Visibility.Visible;
            IsCompliantPanel.Visibility = Visibility.Collapsed;
            NormalTwoColorThresholds.Visibility = Visibility.Hidden;
            NormalThreeColorThresholds.Visibility = Visibility.Hidden;
            ThreeColorIdealGraphics.Visibility = twoColors ? Visibility.Collapsed : Visibility.Visible;
            TwoColorIdealGraphics.Visibility = twoColors ? Visibility.Visible : Visibility.Collapsed;
            IdealControls.Visibility = Visibility.Visible;

            SetIdealHelpText(twoColors);
            ColorsChanged(RadioButtonTwoColors.IsChecked == true);
        }

        /// <summary>
        /// Only the first two help lines are used; the third is collapsed so text left over from
        /// three-colour higher/lower grading does not show.
        /// </summary>
        private void SetIdealHelpText(bool twoColors)
        {
            TextBlockThresholdHelpText1.Visibility = Visibility.Visible; ;
            TextBlockThresholdHelpText2.Visibility = Visibility.Visible;
            TextBlockThresholdHelpText3.Visibility = Visibility.Collapsed;

            if (twoColors == true)
            {
                TextBlockThresholdHelpText1.Text = "Scores within the ideal value plus or minus the green range";
                TextBlockThresholdHelpText2.Text = "are graded green.  Scores outside of that range are graded red.";
            }
            else
            {
                TextBlockThresholdHelpText1.Text = "Scores within the ideal value +/- the green range are green.";
                TextBlockThresholdHelpText2.Text = "The same is true for yellow.  All other scores are graded red.";
            }
        }

        private void RadioButtonCompliant_Click(object sender, RoutedEventArgs e)
        {
            if (!initializing)
                criteriaChanged = true;

            SetCompliantPanels();
        }

        /// <summary>
        /// Compliant grading is shown as a fixed two-colour scale: score 0 is green, anything above
        /// is red, with no thresholds to edit.
        /// </summary>
        private void SetCompliantPanels()
        {
            gradingValues.GradingType = GradingType.Compliant;

            // score indicators panel
            ColorIndicatorsPanel.Visibility = Visibility.Hidden;
            TwoColorPanel.Visibility = Visibility.Visible;
            ThreeColorPanel.Visibility = Visibility.Collapsed;
            IsCompliantPanel.Visibility = Visibility.Visible;
            NormalTwoColorThresholds.Visibility = Visibility.Hidden;
            NormalThreeColorThresholds.Visibility = Visibility.Hidden;
            IdealThresholds.Visibility = Visibility.Hidden;
            ThreeColorIdealGraphics.Visibility = Visibility.Hidden;
            TwoColorIdealGraphics.Visibility = Visibility.Hidden;
            IdealControls.Visibility = Visibility.Hidden;
            TextBlockThresholdHelpText1.Visibility = Visibility.Visible;
            TextBlockThresholdHelpText2.Visibility = Visibility.Visible;
            TextBlockThresholdHelpText3.Visibility = Visibility.Collapsed;

            // Setting IsChecked in code does not raise RadioButtonTwoColors_Click, so
            // ScoreColorCount keeps its previous value; UpdateColorBlocks then paints the two
            // circles green then red.
            RadioButtonTwoColors.IsChecked = true;
            UpdateColorBlocks();

            TextBlockThresholdHelpText1.Text = "A Compliant score (0) will display \"Compliant\" / green.";
            TextBlockThresholdHelpText2.Text = "A Non Compliant score (> 0) will display \"Non Compliant\" / red.";
        }

        /// <summary>
        /// Lays out the panels for HigherIsBetter and LowerIsBetter grading; the caller sets
        /// GradingType and ScoreColorCount first. The colour count comes from ScoreColorCount and
        /// higherIsBetter sets the colour order, red to green when true and green to red when
        /// false, with help text to match.
        /// </summary>
        private void SetNonIdealPanels(bool higherIsBetter)
        {
            // score indicators panel
            ColorIndicatorsPanel.Visibility = Visibility.Visible;
            bool twoColors = true;
            if (gradingValues.ScoreColorCount > 2)
                twoColors = false;
            TwoColorPanel.Visibility = Visibility.Visible;
            ThreeColorPanel.Visibility = Visibility.Visible;
            IsCompliantPanel.Visibility = Visibility.Collapsed;
            NormalTwoColorThresholds.Visibility = twoColors ? Visibility.Visible : Visibility.Collapsed;
            NormalThreeColorThresholds.Visibility = twoColors ? Visibility.Collapsed : Visibility.Visible;
            IdealThresholds.Visibility = Visibility.Hidden;
            ThreeColorIdealGraphics.Visibility = Visibility.Hidden;
            TwoColorIdealGraphics.Visibility = Visibility.Hidden;
            IdealControls.Visibility = Visibility.Hidden;
            TextBlockThresholdHelpText1.Visibility = Visibility.Visible;
            TextBlockThresholdHelpText2.Visibility = Visibility.Visible;
            // For two colours the third help line is Hidden rather than Collapsed, so its space
            // stays reserved.
            TextBlockThresholdHelpText3.Visibility = twoColors ? Visibility.Hidden : Visibility.Visible;

            if (higherIsBetter == true)
            {
                TwoColorLeft.Fill = (Brush)this.FindResource("RedScoreCircleBrush");
                TwoColorMiddle.Fill = (Brush)this.FindResource("GreenScoreCircleBrush");
                ThreeColorLeft.Fill = (Brush)this.FindResource("RedScoreCircleBrush");
                ThreeColorMiddle.Fill = (Brush)this.FindResource("YellowScoreCircleBrush");
                ThreeColorRight.Fill = (Brush)this.FindResource("GreenScoreCircleBrush");

                // Only the threshold rectangles for the active colour count are repainted here;
                // UpdateColorBlocks, reached later through ColorsChanged, repaints both sets.
                if (twoColors == true)
                {
                    LeftRectangle.Fill = System.Windows.Media.Brushes.Red;
                    RightRectangle.Fill = System.Windows.Media.Brushes.Green;
                    
                    TextBlockThresholdHelpText1.Text = "Scores higher than the threshold are graded green.";
                    TextBlockThresholdHelpText2.Text = "Scores lower than the threshold are graded red.";
                }
                else
                {
                    ThreeColorLeftRectangle.Fill = System.Windows.Media.Brushes.Red;
                    ThreeColorMiddleRectangle.Fill = System.Windows.Media.Brushes.Yellow;
                    ThreeColorRightRectangle.Fill = System.Windows.Media.Brushes.Green;

                    TextBlockThresholdHelpText1.Text = "Scores less than the first threshold are graded red.";
                    TextBlockThresholdHelpText2.Text = "Scores less than the second threshold are graded yellow.";
                    TextBlockThresholdHelpText3.Text = "Scores higher than the second threshold are graded green.";
                    
                }
            }
            else
            {
                TwoColorLeft.Fill = (Brush)this.FindResource("GreenScoreCircleBrush");
                TwoColorMiddle.Fill = (Brush)this.FindResource("RedScoreCircleBrush");
                ThreeColorLeft.Fill = (Brush)this.FindResource("GreenScoreCircleBrush");
                ThreeColorMiddle.Fill = (Brush)this.FindResource("YellowScoreCircleBrush");
                ThreeColorRight.Fill = (Brush)this.FindResource("RedScoreCircleBrush");

                if (twoColors == true)
                {
                    LeftRectangle.Fill = System.Windows.Media.Brushes.Green;
                    RightRectangle.Fill = System.Windows.Media.Brushes.Red;
                    
                    TextBlockThresholdHelpText1.Text = "Scores lower than the threshold are graded green.";
                    TextBlockThresholdHelpText2.Text = "Scores higher than the threshold are graded red.";
                }
                else
                {
                    ThreeColorLeftRectangle.Fill = System.Windows.Media.Brushes.Green;
                    ThreeColorMiddleRectangle.Fill = System.Windows.Media.Brushes.Yellow;
                    ThreeColorRightRectangle.Fill = System.Windows.Media.Brushes.Red;

                    TextBlockThresholdHelpText1.Text = "Scores less than the first threshold are graded green.";
                    TextBlockThresholdHelpText2.Text = "Scores less than the second threshold are graded yellow.";
                    TextBlockThresholdHelpText3.Text = "Scores higher than the second threshold are graded red.";
                }
            }
        }

        private void HyperLinkIndicatorsHelp_Click(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Text that double.TryParse rejects in the current culture (empty, a lone "-") still marks
        /// the criteria changed but leaves MiddleValue and the scales untouched.
        /// </summary>
        private void TwoColorValue_TextChanged(object sender, TextChangedEventArgs e)
        {
            double value = 0;
            if (updating == false)
            {
                if (!initializing)
                    criteriaChanged = true;
                if (double.TryParse(TwoColorValue.Text, out value) == true)
                {
                    string text = TwoColorValue.Text;
                    // The two-colour threshold is stored in MiddleValue, the field the Ideal green
                    // range box also writes.
                    gradingValues.MiddleValue = value;
                    UpdateScales();
                    // Writes the saved text back with updating set, so this handler does not run
                    // again, then refocuses the box and puts the caret at the end so typing
                    // continues in place.
                    updating = true;
                    TwoColorValue.Text = text;
                    TwoColorValue.Focus();
                    TwoColorValue.SelectionLength = 0;
                    TwoColorValue.Select(TwoColorValue.Text.Length, 0);
                    updating = false;
                    
                }
            }
        }

        private void ThreeColorLeftValue_TextChanged(object sender, TextChangedEventArgs e)
        {
            double value = 0;
            if (updating == false)
            {
                if (!initializing)
                    criteriaChanged = true;
                if (double.TryParse(ThreeColorLeftValue.Text, out value) == true)
                {
                    string text = ThreeColorLeftValue.Text;
                    // The left three-colour threshold is stored in LeftValue, the same field the
                    // Ideal value box writes.
                    gradingValues.LeftValue = value;
                    UpdateScales();
                    updating = true;
                    ThreeColorLeftValue.Text = text;
                    ThreeColorLeftValue.Focus();
                    ThreeColorLeftValue.SelectionLength = 0;
                    ThreeColorLeftValue.Select(ThreeColorLeftValue.Text.Length, 0);
                    updating = false;
                    
                }
            }
        }

        private void ThreeColorRightValue_TextChanged(object sender, TextChangedEventArgs e)
        {
            double value = 0;
            if (updating == false)
            {
                if (!initializing)
                    criteriaChanged = true;
                if (double.TryParse(ThreeColorRightValue.Text, out value) == true)
                {
                    string text = ThreeColorRightValue.Text;
                    // The right three-colour threshold is stored in MiddleValue, alongside the
                    // two-colour threshold and the Ideal green range.
                    gradingValues.MiddleValue = value;
                    UpdateScales();
                    updating = true;
                    ThreeColorRightValue.Text = text;
                    ThreeColorRightValue.Focus();
                    ThreeColorRightValue.SelectionLength = 0;
                    ThreeColorRightValue.Select(ThreeColorRightValue.Text.Length, 0);
                    updating = false;

                }
            }
        }

        private void TextBoxIdealValue_TextChanged(object sender, TextChangedEventArgs e)
        {
            double value = 0;
            if (updating == false)
            {
                if (!initializing)
                    criteriaChanged = true;
                if (double.TryParse(TextBoxIdealValue.Text, out value) == true)
                {
                    // UpdateScales rewrites this box from the stored number, which can reformat
                    // what was typed ("5." parses as 5 and prints back as "5"); restoring the
                    // saved text under updating keeps the user's characters and caret.
                    string text = TextBoxIdealValue.Text;
                    gradingValues.LeftValue = value;
                    UpdateScales();
                    updating = true;
                    TextBoxIdealValue.Text = text;
                    TextBoxIdealValue.Focus();
                    TextBoxIdealValue.SelectionLength = 0;
                    TextBoxIdealValue.Select(TextBoxIdealValue.Text.Length, 0);
                    updating = false;
                    
                }
            }
        }

        private void TextBoxGreenRange_TextChanged(object sender, TextChangedEventArgs e)
        {
            double value = 0;
            if (updating == false)
            {
                if (!initializing)
                    criteriaChanged = true;
                if (double.TryParse(TextBoxGreenRange.Text, out value) == true)
                {
                    string text = TextBoxGreenRange.Text;
                    // The green range is the half-width around the ideal value, held in
                    // MiddleValue; ideal 50 and range 5 give a green band of 45 to 55.
                    gradingValues.MiddleValue = value;
                    UpdateScales();
                    updating = true;
                    TextBoxGreenRange.Text = text;
                    TextBoxGreenRange.Focus();
                    TextBoxGreenRange.SelectionLength = 0;
                    TextBoxGreenRange.Select(TextBoxGreenRange.Text.Length, 0);
                    updating = false;

                }
            }

        }

        private void TextBoxYellowRange_TextChanged(object sender, TextChangedEventArgs e)
        {
            double value = 0;
            if (updating == false)
            {
                if (!initializing)
                    criteriaChanged = true;
                if (double.TryParse(TextBoxYellowRange.Text, out value) == true)
                {
                    string text = TextBoxYellowRange.Text;
                    // The yellow range widens the band on each side of green, held in RightValue.
                    // When two colours are active UpdateScales writes "0" into this box; unless
                    // updating is set, that write raises this handler and stores 0 in RightValue.
                    gradingValues.RightValue = value;
                    UpdateScales();
                    updating = true;
                    TextBoxYellowRange.Text = text;
                    TextBoxYellowRange.Focus();
                    TextBoxYellowRange.SelectionLength = 0;
                    TextBoxYellowRange.Select(TextBoxYellowRange.Text.Length, 0);
                    updating = false;
                    
                }
            }
        }

        private void RadioButtonThreeColors_Click(object sender, RoutedEventArgs e)
        {
            if (!initializing)
                criteriaChanged = true;

            // ScoreColorCount is set before ColorsChanged so later panel logic that reads it sees
            // three colours; ColorsChanged(false) swaps in the three-colour thresholds and, for
            // Ideal, enables the yellow range.
            gradingValues.ScoreColorCount = 3;
            ColorsChanged(false);
            
        }

        private void RadioButtonTwoColors_Click(object sender, RoutedEventArgs e)
        {
            if (!initializing)
                criteriaChanged = true;

            // Two colours: ScoreColorCount becomes 2 and ColorsChanged(true) shows the
            // single-threshold panels and, for Ideal, disables the yellow range.
            gradingValues.ScoreColorCount = 2;
            ColorsChanged(true);
        }

        /// <summary>
        /// Shows the threshold panels for the current mode and colour count. Ideal mode uses
        /// IdealThresholds with the matching graphic and enables the yellow range only for three
        /// colours; other modes toggle between the normal two- and three-colour panels. Every
        /// branch repaints the colour blocks, then the choice is remembered for the checked
        /// direction.
        /// </summary>
        private void ColorsChanged(bool twoColors)
        {
            // threshold panels
            if (twoColors == true)
            {
                if (RadioButtonIdealValue.IsChecked == true)
                {
                    IdealThresholds.Visibility = Visibility.Visible;
                    TwoColorIdealGraphics.Visibility = Visibility.Visible;
                    ThreeColorIdealGraphics.Visibility = Visibility.Hidden;
                    IdealControls.Visibility = Visibility.Visible;
                    NormalThreeColorThresholds.Visibility = Visibility.Hidden;
                    NormalTwoColorThresholds.Visibility = Visibility.Hidden;
                    
                    // Two-colour Ideal grading has no yellow band, so its range box and label are
                    // disabled.
                    TextBoxYellowRange.IsEnabled = false;
                    TextBlockYellowRange.IsEnabled = false;
                    SetIdealHelpText(true);
                    UpdateColorBlocks();
                }
                else
                {
                    IdealThresholds.Visibility = Visibility.Hidden;
                    NormalThreeColorThresholds.Visibility = Visibility.Hidden;
                    NormalTwoColorThresholds.Visibility = Visibility.Visible;
                    UpdateColorBlocks();
                }
            }
            else
            {
                if (RadioButtonIdealValue.IsChecked == true)
                {
                    IdealThresholds.Visibility = Visibility.Visible;
                    TwoColorIdealGraphics.Visibility = Visibility.Hidden;
                    ThreeColorIdealGraphics.Visibility = Visibility.Visible;
                    IdealControls.Visibility = Visibility.Visible;
                    NormalThreeColorThresholds.Visibility = Visibility.Hidden;
                    NormalTwoColorThresholds.Visibility = Visibility.Hidden;
                    TextBoxYellowRange.IsEnabled = true;
                    TextBlockYellowRange.IsEnabled = true;
                    SetIdealHelpText(false);
                    UpdateColorBlocks();
                }
                else
                {
                    IdealThresholds.Visibility = Visibility.Hidden; ;
                    NormalThreeColorThresholds.Visibility = Visibility.Visible;
                    NormalTwoColorThresholds.Visibility = Visibility.Hidden;
                    UpdateColorBlocks();
                }
            }

            // Stores the two-colour choice keyed by the checked direction, which the grading-type
            // handlers read back when that direction is chosen again; choices made under Ideal or
            // Compliant are not written to this dictionary.
            if (RadioButtonHigherIsBetter.IsChecked == true)
                SPAInternal.CollectionExtensions.Upsert<GradingType, bool>(rememberedColorSelection
                    , GradingType.HigherIsBetter, RadioButtonTwoColors.IsChecked == true);

            if (RadioButtonLowerIsBetter.IsChecked == true)
                SPAInternal.CollectionExtensions.Upsert<GradingType, bool>(rememberedColorSelection
                    , GradingType.LowerIsBetter, RadioButtonTwoColors.IsChecked == true);
        }


        /// <summary>
        /// Recomputes the derived range labels from gradingValues; only Ideal grading has work, the
        /// other grading types leave everything as is. updateEntryFields becomes the updating flag
        /// for the duration, so passing true keeps the text-box writes below from re-entering the
        /// TextChanged handlers; with the default false those writes can raise them.
        /// </summary>
        private void UpdateScales(bool updateEntryFields = false)
        {

            // Returns early while IdealControls is still null, which guards calls made before
            // InitializeComponent has connected the named elements.
            if (IdealControls == null)
                return;

            updating = updateEntryFields;
            double greenValue;
            double redRightValue;
            double newYellowX;
            double newYellowY;
            


            switch (gradingValues.GradingType)
            {
                case GradingType.Ideal:

                    TextBoxIdealValue.Text = gradingValues.LeftValue.ToString();
                    TextBoxGreenRange.Text = gradingValues.MiddleValue.ToString();
                    // The green band is ideal plus or minus the green range. Example with
                    // Percentage scores, LeftValue 90 and MiddleValue 15: greenValue 105 is
                    // clamped to 100 and newYellowX is 75, giving "(75 to 100)". Non-percentage
                    // scores are never clamped, so the bounds can go below 0 or above 100.
                    greenValue = gradingValues.LeftValue + gradingValues.MiddleValue;
                    newYellowX = (gradingValues.LeftValue - gradingValues.MiddleValue);
                    if (greenValue > 100 && gradingValues.ScoreType == ScoreType.Percentage)
                        greenValue = 100;
                    if (newYellowX < 0 && gradingValues.ScoreType == ScoreType.Percentage)
                        newYellowX = 0;

                    TextBlockGreenRange.Text = "(" + newYellowX.ToString() + " to " + greenValue.ToString() + ")";

                    // Two colours: red covers everything outside green. With the example above the
                    // red label reads "(0 to 75, 100 to 100)"; for a non-percentage score with
                    // ideal 50 and range 5 it reads "(<= 45, 55 >=)".
                    if (RadioButtonTwoColors.IsChecked == true)
                    {
                        TextBoxYellowRange.IsEnabled = false;
                        TextBoxYellowRange.Text = "0";
                        if (gradingValues.ScoreType == ScoreType.Percentage)
                        {
                            TextBlockRedRange.Text = "(0 to " + newYellowX.ToString() + ", " + greenValue.ToString() + " to 100)";
                        }
                        else
                        {
                            TextBlockRedRange.Text = "(<= " + newYellowX.ToString() + ", " + greenValue.ToString() + " >=)";
                        }

                        // Labels under the two-colour ideal graphic, left to right: lower green
                        // edge, ideal value, upper green edge.
                        TextBlockTwoColorIdealText1.Text = newYellowX.ToString();
                        TextBlockTwoColorIdealText2.Text = gradingValues.LeftValue.ToString();
                        TextBlockTwoColorIdealText3.Text = greenValue.ToString();
                    }
                    else
                    {
                        // Three colours: yellow extends RightValue beyond each green edge,
                        // starting from the already clamped greenValue. Continuing the example
                        // with RightValue 10: redRightValue 110 clamps to 100 and newYellowY is
                        // 65, so yellow reads "(65 to 75, 100 to 100)" and red "(0 to 65, 100 to
                        // 100)".
                        redRightValue = (greenValue + gradingValues.RightValue);
                        newYellowY = (newYellowX - gradingValues.RightValue);
                        TextBoxYellowRange.Text = gradingValues.RightValue.ToString();
                        if (redRightValue > 100 && gradingValues.ScoreType == ScoreType.Percentage)
                            redRightValue = 100;
                        if (newYellowY < 0 && gradingValues.ScoreType == ScoreType.Percentage)
                            newYellowY = 0;

                        TextBlockYellowRange.Text = "(" + newYellowY.ToString() + " to " + newYellowX.ToString() + ", " + greenValue.ToString() + " to " + redRightValue.ToString() + ")";

                        if (gradingValues.ScoreType == ScoreType.Percentage)
                        {
                            TextBlockRedRange.Text = "(0 to " + (newYellowY).ToString() + ", " + redRightValue.ToString() + " to 100)";
                        }
                        else
                        {
                            TextBlockRedRange.Text = "(<= " + (newYellowY).ToString() + ", " + redRightValue.ToString() + " >=)";
                        }

                        // Five labels under the three-colour graphic, left to right: lower yellow
                        // edge, lower green edge, ideal value, upper green edge, upper yellow
                        // edge.
                        TextBlockThreeColorIdealText1.Text = newYellowY.ToString();
                        TextBlockThreeColorIdealText2.Text = newYellowX.ToString();
                        TextBlockThreeColorIdealText3.Text = gradingValues.LeftValue.ToString();
                        TextBlockThreeColorIdealText4.Text = greenValue.ToString();
                        TextBlockThreeColorIdealText5.Text = redRightValue.ToString();
                    }
                    break;
                case GradingType.LowerIsBetter:

                    break;
                case GradingType.HigherIsBetter:

                    break;
                case GradingType.NoGrade:

                    break;
                case GradingType.Compliant:

                    break;
                default:
                    break;
            }

            // Cleared even when the caller passed true, so later user edits are handled again.
            updating = false;

        }

        /// <summary>
        /// Paints the score circles and threshold rectangles in the colour order of the current
        /// grading type: red to green for HigherIsBetter, green to red for LowerIsBetter. Compliant
        /// repaints only the two-colour circles, green then red; Ideal and NoGrade leave every fill
        /// as it was.
        /// </summary>
        private void UpdateColorBlocks()
        {
            switch (gradingValues.GradingType)
            {

                case GradingType.HigherIsBetter:
                    TwoColorLeft.Fill = (Brush)this.FindResource("RedScoreCircleBrush");
                    TwoColorMiddle.Fill = (Brush)this.FindResource("GreenScoreCircleBrush");
                    ThreeColorLeft.Fill = (Brush)this.FindResource("RedScoreCircleBrush");
                    ThreeColorMiddle.Fill = (Brush)this.FindResource("YellowScoreCircleBrush");
                    ThreeColorRight.Fill = (Brush)this.FindResource("GreenScoreCircleBrush");

                    LeftRectangle.Fill = System.Windows.Media.Brushes.Red;
                    RightRectangle.Fill = System.Windows.Media.Brushes.Green;
                    ThreeColorLeftRectangle.Fill = System.Windows.Media.Brushes.Red;
                    ThreeColorMiddleRectangle.Fill = System.Windows.Media.Brushes.Yellow;
                    ThreeColorRightRectangle.Fill = System.Windows.Media.Brushes.Green;
                    break;
                case GradingType.LowerIsBetter:
                    TwoColorLeft.Fill = (Brush)this.FindResource("GreenScoreCircleBrush");
                    TwoColorMiddle.Fill = (Brush)this.FindResource("RedScoreCircleBrush");
                    ThreeColorLeft.Fill = (Brush)this.FindResource("GreenScoreCircleBrush");
                    ThreeColorMiddle.Fill = (Brush)this.FindResource("YellowScoreCircleBrush");
                    ThreeColorRight.Fill = (Brush)this.FindResource("RedScoreCircleBrush");

                    LeftRectangle.Fill = System.Windows.Media.Brushes.Green;
                    RightRectangle.Fill = System.Windows.Media.Brushes.Red;
                    ThreeColorLeftRectangle.Fill = System.Windows.Media.Brushes.Green;
                    ThreeColorMiddleRectangle.Fill = System.Windows.Media.Brushes.Yellow;
                    ThreeColorRightRectangle.Fill = System.Windows.Media.Brushes.Red;
                    break;
                case GradingType.Compliant:
                    TwoColorLeft.Fill = (Brush)this.FindResource("GreenScoreCircleBrush");
                    TwoColorMiddle.Fill = (Brush)this.FindResource("RedScoreCircleBrush");
                    break;
                default:
                    break;
            }
        }
        
    }
}
