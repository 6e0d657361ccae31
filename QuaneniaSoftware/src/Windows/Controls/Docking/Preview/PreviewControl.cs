using System.Windows;
using System.Windows.Controls;
using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.Windows.Controls.Docking.Preview {
	/// <summary>
	/// Represents the base class for preview controls.
	/// </summary>
	public abstract class PreviewControl : Control {

		/// <summary>
		/// Identifies the <see cref="CursorShift"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CursorShiftProperty = PreviewWindow.CursorShiftProperty.AddOwner(typeof(PreviewControl));

		/// <summary>
		/// Identifies the <see cref="Size"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SizeProperty = PreviewWindow.SizeProperty.AddOwner(typeof(PreviewControl));

		/// <summary>
		/// Identifies the <see cref="UsePreviewValues"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty UsePreviewValuesProperty = DependencyProperty.Register("UsePreviewValues", typeof(bool), typeof(PreviewControl), new FrameworkPropertyMetadata(false));

		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static PreviewControl() {
			DefaultStyleKeyProperty.OverrideMetadata(typeof(PreviewControl), new FrameworkPropertyMetadata(typeof(PreviewControl)));
		}

		#region CursorShift
		/// <summary>
		/// Gets or sets the point that defines the cursor shift.
		/// </summary>
		/// <value>The <see cref="Point"/> that defines the cursor shift.</value>
		public Point CursorShift {
			get { return (Point)this.GetValue(CursorShiftProperty); }
			set { this.SetValue(CursorShiftProperty, value); }
		}
		#endregion

		#region Size
		/// <summary>
		/// Gets or sets the size of the control.
		/// </summary>
		/// <value>The <see cref="Size"/> value of the control.</value>
		public Size Size {
			get { return (Size)this.GetValue(SizeProperty); }
			set { this.SetValue(SizeProperty, value); }
		}
		#endregion

		#region UsePreviewValues
		/// <summary>
		/// Gets or sets whether the preview values are used.
		/// </summary>
		/// <value>true if the preview values are used; otherwise, false.</value>
		public bool UsePreviewValues {
			get { return (bool)this.GetValue(UsePreviewValuesProperty); }
			set { this.SetValue(UsePreviewValuesProperty, value); }
		}
		#endregion
	}
}
