using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace QuaneniaSoftware.Windows.Controls.Docking.Primitives { 

	/// <summary>
	/// A custom <see cref="Panel"/> specific to rendering the tabs within the <see cref="DockHost"/>.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class ToolWindowTabPanel : System.Windows.Controls.Panel {
		private static readonly DependencyProperty indentProperty = DependencyProperty.RegisterAttached("Indent", typeof(double), typeof(ToolWindowTabPanel), new FrameworkPropertyMetadata((double)(0)));
		private static double GetIndent(DependencyObject element) {
			if (element == null)
				throw new ArgumentNullException("element");
			return (double)element.GetValue(indentProperty);
		}
		private static void SetIndent(DependencyObject element, double value) {
			if (element == null)
				throw new ArgumentNullException("element");

			element.SetValue(indentProperty, value);
		}

		/// <summary>
		/// Arranges the content of the panel element.
		/// </summary>
		/// <param name="finalSize">The size that's available to arrange the panel's contents.</param>
		/// <returns>The size of the arranged contents.</returns>
		protected override Size ArrangeOverride(Size finalSize) {
			double x = 0;
			UIElement tab;
			Rect tabBounds;

			// Show all child tabs
			foreach (var child in this.InternalChildren) {
				tab = child as UIElement;
				if (tab.Visibility == System.Windows.Visibility.Collapsed)
					continue;

				tabBounds = new Rect(x, 0, GetIndent(tab), finalSize.Height);
				tab.Arrange(tabBounds);

				x += tabBounds.Width;
			}

			return finalSize;
		}

		/// <summary>
		/// Measures the child <see cref="UIElement"/>s.
		/// </summary>
		/// <param name="availableSize">The size that's available to measure the panel's contents.</param>
		/// <returns>The calculated size of the panel's contents.</returns>
		protected override Size MeasureOverride(Size availableSize) {
			double calcHeight = 0;
			double calcWidth = 0;
			int visibleChildCount = 0;

			UIElement tab;
			Size actualSize;
			double maxTabWidth, remainder, extraWidth;
			int clippedTabCount;
			double[] tabWidths;
			int i, j;
			double totalUsedWidth;

			if (availableSize.Width != double.PositiveInfinity)
				availableSize.Width = Math.Max(0, availableSize.Width - 1);

			// Measure all child tabs at their natural size
			foreach (var child in this.InternalChildren) {
				tab = child as UIElement;
				if (tab.Visibility == System.Windows.Visibility.Collapsed)
					continue;

				visibleChildCount++;
				tab.Measure(new Size(double.PositiveInfinity, availableSize.Height));
				actualSize = tab.DesiredSize;
				actualSize.Width = Math.Ceiling(actualSize.Width);
				actualSize.Height = Math.Ceiling(actualSize.Height);
				calcWidth += actualSize.Width;

				if (calcHeight < actualSize.Height)
					calcHeight = actualSize.Height;
			}

			if (calcWidth > availableSize.Width && visibleChildCount > 0) {
				// widthper will be the max width per item
				maxTabWidth = Math.Floor(availableSize.Width / visibleChildCount);
				remainder = 0;
				extraWidth = 0;
				clippedTabCount = 0;
				tabWidths = new double[InternalChildren.Count];

				for (i = 0; i < InternalChildren.Count; i++) {
					tab = InternalChildren[i];
					if (tab.Visibility == System.Windows.Visibility.Collapsed)
						continue;

					tabWidths[i] = Math.Ceiling(tab.DesiredSize.Width);

					if (tabWidths[i] > maxTabWidth) {
						// resize to the max width
						tabWidths[i] = maxTabWidth;
						clippedTabCount++;
					} else {
						remainder += maxTabWidth - tabWidths[i];
					}
				}

				if (clippedTabCount > 0)
					extraWidth = Math.Floor(remainder / clippedTabCount);

				totalUsedWidth = 0;

				for (i = 0; i < InternalChildren.Count; i++) {
					tab = InternalChildren[i];
					if (tab.Visibility == System.Windows.Visibility.Collapsed)
						continue;

					if (tab.DesiredSize.Width > tabWidths[i]) {
						if (--clippedTabCount != 0) {
							// if there is remainder add it to the width of this tab
							tabWidths[i] += extraWidth;
						} else {
							// the last clipped tab takes the width that is left
							for (j = i + 1; j < InternalChildren.Count; j++) {
								if (InternalChildren[j].Visibility == System.Windows.Visibility.Collapsed)
									continue;

								totalUsedWidth += tabWidths[j];
							}

							tabWidths[i] = availableSize.Width - totalUsedWidth;
						}
					}

					totalUsedWidth += tabWidths[i];
					SetIndent(tab, tabWidths[i]);
					tab.Measure(new Size(tabWidths[i], calcHeight));
				}
			} else {
				foreach (var child in this.InternalChildren) {
					tab = child as UIElement;
					if (tab.Visibility == System.Windows.Visibility.Collapsed)
						continue;

					SetIndent(tab, tab.DesiredSize.Width);
				}
			}

			return new Size(calcWidth, calcHeight);
		}
	}
}
