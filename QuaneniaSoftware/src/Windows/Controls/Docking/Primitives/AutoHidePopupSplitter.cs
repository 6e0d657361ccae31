using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Controls.Docking;
using System.Diagnostics.CodeAnalysis;
namespace QuaneniaSoftware.Windows.Controls.Docking.Primitives {
	/// This type or member is not intended for customer use
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class AutoHidePopupSplitter : Splitter {

		// The underlying dependency property identifier
		private static readonly DependencyPropertyKey DockPropertyKey;
		/// <summary>Identifies the <see cref="Dock"/> dependency property.</summary>
		public static readonly DependencyProperty DockProperty;

        #region Constructors

		/// <summary>
		/// Initializes the <see cref="AutoHidePopupSplitter"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static AutoHidePopupSplitter() {
			DockPropertyKey = DependencyProperty.RegisterReadOnly(global::Module.ApplyXorSwap("坂増AΤΩΧ台RΟΨそΫΦΨμΕΝモΘΥミ", 15), typeof(Dock), typeof(AutoHidePopupSplitter), new FrameworkPropertyMetadata(Dock.Left, FrameworkPropertyMetadataOptions.AffectsRender));
			DockProperty = AutoHidePopupSplitter.DockPropertyKey.DependencyProperty;
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(AutoHidePopupSplitter), new FrameworkPropertyMetadata(typeof(AutoHidePopupSplitter)));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AutoHidePopupSplitter"/> class.
		/// </summary>
		/// <param name="movement">The initial mouse movement orientation that will cause windows to resize.</param>
		public AutoHidePopupSplitter(Orientation movement) : base(movement) { }

		#endregion

		#region Properties

		/// <summary>
		/// Gets the containing <see cref="AutoHidePopup"/>.
		/// </summary>
		/// <value>The containing <see cref="AutoHidePopup"/>.</value>
		private AutoHidePopup AutoHidePopup {
			get { return this.VisualParent as AutoHidePopup; }
		}

		/// <summary>
		/// Gets the <see cref="Dock"/> window attribute of the containing <see cref="AutoHidePopup"/>.
		/// </summary>
		/// <value>A <see cref="Dock"/> enumeration value indicating where the window is pinned.</value>
		public Dock Dock {
			get { return (Dock)this.GetValue(DockProperty); }
			internal set { this.SetValue(DockPropertyKey, value); }
		}
		#endregion

		#region Event Handlers

		/// <summary>
		/// Raises the DragCompleted event.
		/// </summary>
		/// <param name="e">An <see cref="T:System.Windows.Controls.Primitives.DragCompletedEventArgs"></see> that contains the event data.</param>
		protected override void OnDragCompleted(DragCompletedEventArgs e) {
			if (((this.Context != null) && !e.Canceled) && (this.Delta != 0)) {

				Rect parentSlot = LayoutInformation.GetLayoutSlot(this.AutoHidePopup);
				Point parentOffset = this.TranslatePoint(new Point(), this.AutoHidePopup);

				double delta = this.Delta;
				double newSlot = (this.IsHorizontal ? parentOffset.X : parentOffset.Y) + delta;

				Dock dock = this.AutoHidePopup.Dock;
				if (dock == Dock.Bottom) {
					newSlot = parentSlot.Height - this.SplitterSize - newSlot;
				}
				else if (dock == Dock.Right) {
					newSlot = parentSlot.Width - this.SplitterSize - newSlot;
				}
				
				newSlot = Math.Max(newSlot, this.AutoHidePopup.MinimumSlot);
				this.AutoHidePopup.Slot = newSlot;
			}

			base.OnDragCompleted(e);
		}

		/// <summary>
		/// Raises the DragStarted event.
		/// </summary>
		/// <param name="e">An <see cref="T:System.Windows.Controls.Primitives.DragStartedEventArgs"></see> that contains the event data.</param>
		protected override void OnDragStarted(DragStartedEventArgs e) {
			base.OnDragStarted(e);

			if (this.AutoHidePopup != null) {
				Rect parentSlot = LayoutInformation.GetLayoutSlot(this.AutoHidePopup);
				Point parentOffset = this.TranslatePoint(new Point(), this.AutoHidePopup);

				Dock dock = this.AutoHidePopup.Dock;
				if (dock == Dock.Left) {
					this.Context.LowMovementRange = Math.Max(parentOffset.X - this.AutoHidePopup.MinimumSlot, 0);
					this.Context.HighMovementRange = Math.Max(parentSlot.Width - parentOffset.X - this.AutoHidePopup.MinimumSlot, 0);
				}
				else if (dock == Dock.Right) {
					this.Context.LowMovementRange = Math.Max(parentOffset.X - this.AutoHidePopup.MinimumSlot, 0);
					this.Context.HighMovementRange      = Math.Max(parentSlot.Width - this.SplitterSize - parentOffset.X - this.AutoHidePopup.MinimumSlot, 0);
				}
				else if (dock == Dock.Top) {
					this.Context.LowMovementRange  = Math.Max(parentOffset.Y - this.AutoHidePopup.MinimumSlot, 0);
					this.Context.HighMovementRange = Math.Max(parentSlot.Height - parentOffset.Y - this.AutoHidePopup.MinimumSlot, 0);
				}
				else if (dock == Dock.Bottom) {
					this.Context.LowMovementRange = Math.Max(parentOffset.Y - this.AutoHidePopup.MinimumSlot, 0);
					this.Context.HighMovementRange      = Math.Max(parentSlot.Height - this.SplitterSize - parentOffset.Y - this.AutoHidePopup.MinimumSlot, 0);
				}
			}
		}

		#endregion

	}
}
