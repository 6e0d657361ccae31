using System.Windows;
using System.Windows.Media;

namespace Renderers
{
    /// <summary>
    /// Borderless window that shows a quick tip over the scorecard.
    /// </summary>
    public class CoachHintWindow : Window
    {
        public CoachHintWindow()
        {
            WindowStyle = WindowStyle.None;
            AllowsTransparency = true;
            Background = Brushes.Transparent;
            ShowInTaskbar = false;
            SizeToContent = SizeToContent.WidthAndHeight;
            QuickTip = new QuickTip();
            Content = QuickTip;
            MouseLeftButtonDown += (s, e) => DoClose();
        }

        public QuickTip QuickTip { get; private set; }

        public void DoClose()
        {
            Close();
        }
    }
}
