// Stand-in for the vendor WPF control library QuaneniaSoftware.Shared.Wpf30: OperationState and
// AnimatedProgressBar, a progress bar whose colour shows the state of the operation it follows.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls
{
    public enum OperationState
    {
        Normal,
        Paused,
        Error
    }

    public class AnimatedProgressBar : ProgressBar
    {
        public static readonly DependencyProperty StateProperty = DependencyProperty.Register(
            "State", typeof(OperationState), typeof(AnimatedProgressBar),
            new FrameworkPropertyMetadata(OperationState.Normal, OnStateChanged));

        public AnimatedProgressBar()
        {
            ApplyState();
        }

        /// <summary>
        /// Normal shows the bar green, Paused yellow and Error red.
        /// </summary>
        public OperationState State
        {
            get { return (OperationState)GetValue(StateProperty); }
            set { SetValue(StateProperty, value); }
        }

        private static void OnStateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((AnimatedProgressBar)d).ApplyState();
        }

        private void ApplyState()
        {
            switch (State)
            {
                case OperationState.Paused:
                    Foreground = Brushes.Goldenrod;
                    break;
                case OperationState.Error:
                    Foreground = Brushes.Firebrick;
                    break;
                default:
                    Foreground = Brushes.ForestGreen;
                    break;
            }
        }
    }
}
