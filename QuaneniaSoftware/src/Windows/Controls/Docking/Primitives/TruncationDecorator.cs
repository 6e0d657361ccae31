using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;

namespace QuaneniaSoftware.Windows.Controls.Docking.Primitives {

	/// <summary>
	/// Represents a <see cref="Decorator" /> that truncates its content when it doesn't all fit.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class TruncationDecorator : Decorator {

		private Size desiredSize;

		/// <summary>
		/// Identifies the <see cref="IsTruncated" /> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsTruncatedProperty = DependencyProperty.Register("IsTruncated", typeof(bool), typeof(TruncationDecorator), new FrameworkPropertyMetadata(false));

		/// <summary>
		/// Arranges the content of a <see cref="Decorator"/> element.
		/// </summary>
		/// <param name="finalSize">The size that this object should use to arrange its child elements.</param>
		/// <returns>
		/// A <see cref="Size"/> that represents the size that is required to arrange child content.
		/// </returns>
		protected override Size ArrangeOverride(Size finalSize) {
			Size result = base.ArrangeOverride(finalSize);
			bool isTruncated = ((this.Child != null) && ((result.Width < this.desiredSize.Width) || (result.Height < this.desiredSize.Height)));
			if (this.IsTruncated != isTruncated) this.IsTruncated = isTruncated;
			return result;
		}

		/// <summary>
		/// Gets or sets a value that indicates whether the content is truncated because there was not enough room to display it.
		/// </summary>
		/// <value><c>true</c> if the content is truncated because there was not enough room to display it; otherwise, <c>false</c>.</value>
		public bool IsTruncated {
			get { return (bool)this.GetValue(IsTruncatedProperty); }
			set { this.SetValue(IsTruncatedProperty, value); }
		}

		/// <summary>
		/// Measures the child element of a <see cref="Decorator"/> to prepare for arranging it during the <see cref="Decorator.ArrangeOverride"/> pass.
		/// </summary>
		/// <param name="constraint">An upper limit <see cref="Size"/> that should not be exceeded.</param>
		/// <returns>
		/// A <see cref="Size"/> that represents the size that is required to arrange child content.
		/// </returns>
		protected override Size MeasureOverride(Size constraint) {
			if (this.Child != null) {
				this.Child.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
				this.desiredSize = this.Child.DesiredSize;
			}
			else this.desiredSize = default(Size);
			return base.MeasureOverride(constraint);
		}
	}

}
