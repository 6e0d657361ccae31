using QuaneniaSoftware.Windows;
using System;
using System.Windows;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;

namespace QuaneniaSoftware.Windows.Controls.Docking {
	public abstract class HierarchyRootContainer : ContentControl, DockableWindow {

		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static HierarchyRootContainer() {
			DefaultStyleKeyProperty.OverrideMetadata(typeof(HierarchyRootContainer), new FrameworkPropertyMetadata(typeof(HierarchyRootContainer)));
			FocusableProperty.OverrideMetadata(typeof(HierarchyRootContainer), new FrameworkPropertyMetadata((object)false));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="HierarchyRootContainer" /> class.
		/// </summary>
		protected HierarchyRootContainer() {
			UniqueId = Guid.NewGuid();
		}

		/// <summary>
		/// <see cref="HierarchyRootContainer" /> implements the arrange implementation of <see cref="UIElement" /> to position the child content.
		/// </summary>
		/// <param name="finalSize">The size available to the content primitive.</param>
		/// <returns>The actual content size that is used after the content size is determined.</returns>
		protected override Size ArrangeOverride(Size finalSize) {
			DockSite.SetControlSize(this, finalSize);

			Size result = base.ArrangeOverride(finalSize);
			return result;
		}

		/// <summary>
		/// Gets the unique identifier of this container.
		/// </summary>
		/// <value>The unique identifier of this container.</value>
		public Guid UniqueId {
			get { return (Guid)GetValue(DockSite.UniqueIdProperty); }
			internal set { SetValue(DockSite.DockSiteKey, value); }
		}
	}
}
