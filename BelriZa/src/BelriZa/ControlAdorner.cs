/*
 * An adorner that hosts a single Control as its only visual child and sizes itself to that child.
 * After each arrange it moves itself by the offset between itself and the AdornedPlaceholder
 * inside its template, so the placeholder lands over the adorned element. It remembers the
 * transform it applied, so repeated arranges replace the offset rather than stack it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace BelriZa
{
    public class ControlAdorner : Adorner
    {

        public ControlAdorner(UIElement adornedElement)
            : base(adornedElement)
        { }

        /// <summary>
        /// Set by AdornedPlaceholder during measure; until then no repositioning happens.
        /// </summary>
        public AdornedPlaceholder Placeholder { get; set; }

        protected override int VisualChildrenCount
        {
            get
            {
                return 1;
            }
        }

        protected override Visual GetVisualChild(int index)
        {
            if (index != 0)
                throw new ArgumentOutOfRangeException();

            return _child;
        }

        private Control _child;
        private Transform _baseTransform;
        private Transform _appliedTransform;
        public Control Child
        {
            get { return _child; }
            // Moves the visual parent link from the old child to the new one, so only the current
            // child is attached.
            set
            {
                if (_child != null)
                {
                    this.RemoveVisualChild(_child);
                }
                _child = value;
                if (_child != null)
                {
                    this.AddVisualChild(_child);
                }
            }
        }

        protected override Size MeasureOverride(Size constraint)
        {
            _child.Measure(constraint);
            return _child.DesiredSize;
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            // The child fills the final size and is arranged before the offset to the placeholder
            // is measured.
            _child.Arrange(new Rect(new Point(0, 0), finalSize));
            UpdateLocation();
            return new Size(_child.ActualWidth, _child.ActualHeight);
        }

        private void UpdateLocation()
        {
            if (Placeholder == null)
            {
                return;
            }

            // Transform from this adorner to the placeholder; an identity result leaves
            // RenderTransform untouched.
            Transform transform = this.TransformToDescendant(Placeholder) as Transform;
            if (transform == Transform.Identity)
            {
                return;
            }

            Transform oldTransform = this.RenderTransform;
            // When RenderTransform is still the one applied last time, the saved base is reused,
            // so the offset is not compounded; any other transform becomes the new base.
            if (_appliedTransform != null && oldTransform == _appliedTransform)
                oldTransform = _baseTransform;
            else
                _baseTransform = oldTransform;
            if (oldTransform == null || oldTransform == Transform.Identity)
            {
                this.RenderTransform = transform;
            }
            else
            {
                TransformGroup newTransform = new TransformGroup();
                newTransform.Children.Add(oldTransform);
                newTransform.Children.Add(transform);
                // A base and an offset are combined into one matrix, with the base applied first
                // and then the offset.
                this.RenderTransform = new MatrixTransform(newTransform.Value);
            }
            _appliedTransform = this.RenderTransform;
        }
    }
}
