using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using SPAInternal.Objects;

namespace SPAInternal.Controls
{
    public delegate void ColorGaugeChangeThresholdHandler(ColorGaugeChangeThresholdEventArgs e);

    /// <summary>
    /// A bar in the colour of the score it is bound to (a RenderedScore, or a GASPReportItem
    /// holding one). Clicking it asks for the score's thresholds to be changed.
    /// </summary>
    public class ColorGauge : UserControl
    {
        private Border bar;

        public event ColorGaugeChangeThresholdHandler ColorGaugeChangeThreshold;

        public ColorGauge()
        {
            bar = new Border { Width = 60, Height = 14, BorderBrush = Brushes.DimGray, BorderThickness = new Thickness(1), Cursor = Cursors.Hand };
            Content = bar;
            DataContextChanged += (sender, e) => UpdateColor();
            bar.MouseLeftButtonUp += Bar_MouseLeftButtonUp;
        }

        public RenderedScore RenderedScore
        {
            get
            {
                GASPReportItem item = DataContext as GASPReportItem;
                return item != null ? item.RenderedScore : DataContext as RenderedScore;
            }
        }

        private void UpdateColor()
        {
            RenderedScore score = RenderedScore;
            Visibility = (score == null || score.DisplayColorGauge) ? Visibility.Visible : Visibility.Collapsed;
            if (score == null)
            {
                bar.Background = Brushes.Transparent;
            }
            else if (score.IsGray)
            {
                bar.Background = Brushes.Gray;
            }
            else if (score.IsGreen)
            {
                bar.Background = Brushes.Green;
            }
            else if (score.IsYellow)
            {
                bar.Background = Brushes.Yellow;
            }
            else if (score.IsRed)
            {
                bar.Background = Brushes.Red;
            }
            else
            {
                bar.Background = Brushes.Transparent;
            }
        }

        private void Bar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            var handler = ColorGaugeChangeThreshold;
            if (handler != null)
            {
                handler(new ColorGaugeChangeThresholdEventArgs(RenderedScore));
            }
        }
    }
}
