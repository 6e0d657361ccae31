using System.Windows;
using System.Windows.Controls;

namespace Renderers
{
    /// <summary>
    /// Two sliders over one track: the lower and the upper threshold of a score. The lower value
    /// never passes the upper one.
    /// </summary>
    public class RangeSlider : UserControl
    {
        public RangeSlider()
        {
            LowerSlider = new Slider() { Minimum = 0, Maximum = 100, Value = 25, VerticalAlignment = VerticalAlignment.Center };
            UpperSlider = new Slider() { Minimum = 0, Maximum = 100, Value = 75, VerticalAlignment = VerticalAlignment.Center };
            LowerSlider.ValueChanged += (s, e) =>
            {
                if (LowerSlider.Value > UpperSlider.Value)
                {
                    UpperSlider.Value = LowerSlider.Value;
                }
            };
            UpperSlider.ValueChanged += (s, e) =>
            {
                if (UpperSlider.Value < LowerSlider.Value)
                {
                    LowerSlider.Value = UpperSlider.Value;
                }
            };
            var grid = new Grid() { MinWidth = 200 };
            grid.Children.Add(LowerSlider);
            grid.Children.Add(UpperSlider);
            Content = grid;
        }

        public Slider LowerSlider { get; private set; }

        public Slider UpperSlider { get; private set; }

        public double LowerValue
        {
            get { return LowerSlider.Value; }
            set { LowerSlider.Value = value; }
        }

        public double UpperValue
        {
            get { return UpperSlider.Value; }
            set { UpperSlider.Value = value; }
        }
    }
}
