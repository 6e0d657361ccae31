using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Renderers
{
    /// <summary>
    /// A caption in a yellow box with an arrow that points down or to the left.
    /// </summary>
    public class QuickTip : UserControl
    {
        private Polygon downArrow = new Polygon() { Points = new PointCollection() { new Point(0, 0), new Point(16, 0), new Point(8, 10) }, Fill = Brushes.Goldenrod, HorizontalAlignment = HorizontalAlignment.Center };
        private Polygon leftArrow = new Polygon() { Points = new PointCollection() { new Point(10, 0), new Point(10, 16), new Point(0, 8) }, Fill = Brushes.Goldenrod, VerticalAlignment = VerticalAlignment.Center };

        public QuickTip()
        {
            CaptionTextBlockControl = new TextBlock() { Margin = new Thickness(8, 4, 8, 4), FontWeight = FontWeights.Bold };
            var box = new Border() { Background = Brushes.LightYellow, BorderBrush = Brushes.Goldenrod, BorderThickness = new Thickness(1), Child = CaptionTextBlockControl };
            var panel = new DockPanel();
            DockPanel.SetDock(downArrow, Dock.Bottom);
            DockPanel.SetDock(leftArrow, Dock.Left);
            panel.Children.Add(downArrow);
            panel.Children.Add(leftArrow);
            panel.Children.Add(box);
            Content = panel;
            ShowDownArrow();
        }

        public TextBlock CaptionTextBlockControl { get; private set; }

        public void ShowDownArrow()
        {
            downArrow.Visibility = Visibility.Visible;
            leftArrow.Visibility = Visibility.Collapsed;
        }

        public void ShowLeftArrow()
        {
            downArrow.Visibility = Visibility.Collapsed;
            leftArrow.Visibility = Visibility.Visible;
        }
    }
}
