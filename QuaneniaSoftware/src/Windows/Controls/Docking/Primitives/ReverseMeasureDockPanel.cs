using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.Windows.Controls.Docking.Primitives {

	/// <summary>
	/// Represents a <see cref="DockPanel" /> that measures in the reverse, ending with the first child and walking back to the last.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class ReverseMeasureDockPanel : DockPanel {
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static ReverseMeasureDockPanel() {
			LastChildFillProperty.OverrideMetadata(typeof(ReverseMeasureDockPanel), new FrameworkPropertyMetadata(false));
		}

		/// <summary>
		/// Measures the child elements of a <see cref="T:System.Windows.Controls.Panel" /> in anticipation of arranging them during the <see cref="M:System.Windows.Controls.Panel.ArrangeOverride(System.Windows.Size)" /> pass.
		/// </summary>
		/// <param name="availableSize">The available size that this element can give to child elements. Infinity can be specified as a value to indicate that the element will size to whatever content is available.</param>
		/// <returns>
		/// The size that this element determines it needs during layout, based on its calculations of child element sizes.
		/// </returns>
		protected override Size MeasureOverride(Size availableSize) {
			UIElementCollection internalChildren = this.InternalChildren;
			double totalAddHeights = 0d;
			double totalAddWidths = 0d;
			double maxWidth = 0d;
			double maxHeight = 0d;
			Size childDesiredSize = default(Size);
			Dock dock;
			for (var i = (internalChildren.Count - 1); i >= 0; i--) {
				UIElement element = internalChildren[i];
				if (element == null)
					continue;
				Size elementConstraintSize = new Size(Math.Max(0.0, availableSize.Width - totalAddWidths), Math.Max(0.0, availableSize.Height - totalAddHeights));
				element.Measure(elementConstraintSize);
				childDesiredSize = element.DesiredSize;
				dock = DockPanel.GetDock(element);
				switch (dock) {
					case Dock.Left: {
						maxHeight = Math.Max(maxHeight, (totalAddHeights + childDesiredSize.Height));
						totalAddWidths += (double)childDesiredSize.Width;
						break;
					}
					case Dock.Right: {
						maxHeight = Math.Max(maxHeight, (totalAddHeights + childDesiredSize.Height));
						totalAddWidths += (double)childDesiredSize.Width;
						break;
					}
					case Dock.Top: {
						maxWidth = Math.Max(maxWidth, (totalAddWidths + childDesiredSize.Width));
						totalAddHeights += (double)childDesiredSize.Height;
						break;
					}
					case Dock.Bottom: {
						maxWidth = Math.Max(maxWidth, ((double)totalAddWidths + childDesiredSize.Width));
						totalAddHeights += (double)childDesiredSize.Height;
						break;
					}
				}
			}
			return new Size(Math.Max(maxWidth, totalAddWidths), Math.Max(maxHeight, totalAddHeights));
		}

	}

}
