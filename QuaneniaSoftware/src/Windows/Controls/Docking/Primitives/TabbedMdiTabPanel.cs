using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Docking.Primitives {

	/// <summary>
    /// Represents a panel that stacks the tabs of a <see cref="TabbedMdiHost"/>.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
    public class TabbedMdiTabPanel : Panel, IChildLayoutSlots {

		private int firstVisibleChild;
		private int lastVisibleChild;

		/// <summary>
        /// Identifies the <see cref="SelectedTab"/> dependency property.
		/// </summary>
        public static readonly DependencyProperty SelectedTabProperty = DependencyProperty.Register("SelectedTab", typeof(UIElement), typeof(TabbedMdiTabPanel), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsMeasure, OnSelectedTabChanged));

		/// <summary>
        /// Initializes a new instance of the <see cref="TabbedMdiTabPanel"/> class.
		/// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static TabbedMdiTabPanel() {
            TabbedMdiHost.TabPlacementProperty.OverrideMetadata(typeof(TabbedMdiTabPanel), new FrameworkPropertyMetadata(TabPlacement.Top, FrameworkPropertyMetadataOptions.AffectsArrange));
		}

        /// <summary>
        /// Returns an array that contains the layout slots of the children, where children outside of the visible range have empty slots.
        /// </summary>
        /// <returns>An array that contains the layout slots of the children.</returns>
        Rect[] IChildLayoutSlots.GetVisibleChildrenSlots() {
            UIElementCollection children = this.InternalChildren;
            Rect[] visibleChildrenSlots = new Rect[children.Count];
            FrameworkElement element;
            
            for (int i = 0; i < children.Count; i++) {
                element = children[i] as FrameworkElement;

                // For visible children in the visible range...
                if ((element != null) && (element.IsVisible) && (i >= this.firstVisibleChild) && (i <= this.lastVisibleChild))
                    visibleChildrenSlots[i] = LayoutInformation.GetLayoutSlot(element);
                else
                    visibleChildrenSlots[i] = Rect.Empty;
            }

            return visibleChildrenSlots;
        }

		/// <summary>
		/// Gets whether all children are within the visible range.
		/// </summary>
		/// <value><c>true</c> if all children are within the visible range; otherwise, <c>false</c>.</value>
		public bool AllChildrenVisible {
			get { return (this.firstVisibleChild <= 0) && (this.lastVisibleChild >= this.InternalChildren.Count - 1); }
		}

        /// <summary>
        /// Positions child elements and determines a size for a <see cref="TabbedMdiTabPanel"/>.
        /// </summary>
        /// <param name="finalSize">The final area within the parent that the <see cref="TabbedMdiTabPanel"/> should use to arrange itself and its children.</param>
        /// <returns>The actual size that is used after the <see cref="TabbedMdiTabPanel"/> element is arranged in layout.</returns>
        protected override Size ArrangeOverride(Size finalSize) {
            if (TabbedMdiHost.GetTabPlacement(this) == TabPlacement.Bottom)
                this.Clip = new RectangleGeometry(new Rect(0, -2, finalSize.Width, finalSize.Height + 2));
            else
                this.Clip = new RectangleGeometry(new Rect(0, 0, finalSize.Width, finalSize.Height + 2));

			double offset = 0;
			double leftMargin = -1;
			double rightMargin = 0;
            double itemWidth;
            UIElement child;
			FrameworkElement childFE;
			int i = 0;

            // Iterate tabs left to right
            while (i < this.InternalChildren.Count) {
                child = this.InternalChildren[i];

				// Tabs outside of the visible range get no width
				if ((i < this.firstVisibleChild) || (i > this.lastVisibleChild))
					itemWidth = 0;
				else
					itemWidth = child.DesiredSize.Width;

                // Arrange this child
                child.Arrange(new Rect(offset, 0, itemWidth, finalSize.Height));
				offset += itemWidth;

				// Hide tabs that have no width
				Visibility visibility = (itemWidth > 0 ? Visibility.Visible : Visibility.Hidden);
				if (child.Visibility != visibility)
					child.Visibility = visibility;

				if (itemWidth > 0) {
					childFE = child as FrameworkElement;
					if (childFE != null) {
						// Compute left margin
						if (leftMargin == -1)
							leftMargin = Math.Max(0, -childFE.Margin.Left);

						// Compute right margin
						rightMargin = Math.Max(0, -childFE.Margin.Right);
					}
					else if (leftMargin == -1)
						leftMargin = 0;
				}
				
				i++;
            }

			if (leftMargin > 0)
				offset += leftMargin;
			if (rightMargin > 0)
				offset += rightMargin;

			return new Size(Math.Min(offset, finalSize.Width), finalSize.Height);
        }

        /// <summary>
        /// Overrides the <see cref="FrameworkElement.GetVisualChild"/> method to get the <see cref="Visual"/> child at the specified <paramref name="index"/>.
        /// </summary>
        /// <param name="index">The zero-based index of the requested child element in the collection.</param>
        protected override Visual GetVisualChild(int index) {
            int index1 = this.InternalChildren.Count - 1 - index;
            int selectedIndex = this.InternalChildren.IndexOf(this.SelectedTab);

            if (selectedIndex < 0)
                return base.GetVisualChild(index);
            else if (index1 == 0)
                return this.SelectedTab;
            else if (index1 > selectedIndex)
                return this.InternalChildren[index1];
            else
                return this.InternalChildren[index1 - 1];
        }

        /// <summary>
        /// Measures the size in layout required for child elements and determines a size for the <see cref="TabbedMdiTabPanel"/>.
        /// </summary>
        /// <param name="availableSize">The available size that this element can give to child elements.</param>
        /// <returns>The desired size for this element.</returns>
        protected override Size MeasureOverride(Size availableSize) {
            double height = 0.0;
            double desiredWidth = 0.0;
			double leftMargin = -1;
			double rightMargin = 0;
			FrameworkElement childFE;
			int i;
			int selectedTabIndex;

            foreach (UIElement child in this.InternalChildren)
                child.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));

			// Shrink the visible range so that it fits
			this.FitVisibleRange(availableSize.Width, true);
			this.FitVisibleRange(availableSize.Width, false);

			// Ensure that the selected tab is within the visible range
			if (this.SelectedTab != null) {
				selectedTabIndex = this.InternalChildren.IndexOf(this.SelectedTab);
				if (selectedTabIndex >= 0) {
					if (selectedTabIndex < this.firstVisibleChild) {
						this.firstVisibleChild = selectedTabIndex;
						this.FitVisibleRange(availableSize.Width, true);
					}
					else if (selectedTabIndex > this.lastVisibleChild) {
						this.lastVisibleChild = selectedTabIndex;
						this.FitVisibleRange(availableSize.Width, false);
					}
				}
			}

			// Grow the visible range into any remaining space
			this.ExpandVisibleRange(availableSize.Width, true);
			this.ExpandVisibleRange(availableSize.Width, false);

            for (i = 0; i < this.InternalChildren.Count; i++) {
                UIElement child = this.InternalChildren[i];
				Size childDesiredSize = child.DesiredSize;
				childFE = child as FrameworkElement;

				if (childFE != null) {
					// Compute left margin
					if (leftMargin == -1)
						leftMargin = Math.Max(0, -childFE.Margin.Left);

					// Compute right margin
					rightMargin = Math.Max(0, -childFE.Margin.Right);
				}
				else if (leftMargin == -1)
					leftMargin = 0;

				if (height < childDesiredSize.Height)
					height = childDesiredSize.Height;

				// Add visible child desired width to total
				if ((i >= this.firstVisibleChild) && (i <= this.lastVisibleChild))
					desiredWidth += childDesiredSize.Width;
            }

			if (leftMargin > 0)
				desiredWidth += leftMargin;
			if (rightMargin > 0)
				desiredWidth += rightMargin;

			if (availableSize.Width == double.PositiveInfinity)
				return new Size(desiredWidth, height);

			return new Size(Math.Max(0, Math.Min(desiredWidth, availableSize.Width)), height);
        }

		/// <summary>
		/// Keeps the visible range indexes within the bounds of the children.
		/// </summary>
		private void CoerceVisibleRange() {
			this.firstVisibleChild = Math.Max(0, Math.Min(this.InternalChildren.Count - 1, this.firstVisibleChild));
			this.lastVisibleChild = Math.Max(0, Math.Min(this.InternalChildren.Count - 1, this.lastVisibleChild));
		}

		/// <summary>
		/// Shrinks the visible range so that its children fit within the available width.
		/// </summary>
		/// <param name="availableWidth">The available width.</param>
		/// <param name="keepFirst">Whether the first visible child is kept and the last visible child is adjusted; otherwise the reverse.</param>
		private void FitVisibleRange(double availableWidth, bool keepFirst) {
			this.CoerceVisibleRange();
			if (this.InternalChildren.Count == 0)
				return;

			double totalWidth = 0;
			bool hasOuterMargin = false;

			if (keepFirst) {
				int lastIndex = this.lastVisibleChild;
				for (int i = this.firstVisibleChild; i <= lastIndex; i++) {
					double trailingMargin = 0;
					FrameworkElement childFE = this.InternalChildren[i] as FrameworkElement;
					if (childFE != null) {
						if (!hasOuterMargin) {
							hasOuterMargin = true;
							totalWidth += Math.Max(0, -childFE.Margin.Left);
						}
						trailingMargin = Math.Max(0, -childFE.Margin.Right);
					}

					totalWidth += this.InternalChildren[i].DesiredSize.Width;
					if (totalWidth + trailingMargin > availableWidth)
						return;

					this.lastVisibleChild = i;
				}
			}
			else {
				int firstIndex = this.firstVisibleChild;
				for (int i = this.lastVisibleChild; i >= firstIndex; i--) {
					double trailingMargin = 0;
					FrameworkElement childFE = this.InternalChildren[i] as FrameworkElement;
					if (childFE != null) {
						if (!hasOuterMargin) {
							hasOuterMargin = true;
							totalWidth += Math.Max(0, -childFE.Margin.Right);
						}
						trailingMargin = Math.Max(0, -childFE.Margin.Left);
					}

					totalWidth += this.InternalChildren[i].DesiredSize.Width;
					if (totalWidth + trailingMargin > availableWidth)
						return;

					this.firstVisibleChild = i;
				}
			}
		}

		/// <summary>
		/// Grows the visible range with further children while they fit within the available width.
		/// </summary>
		/// <param name="availableWidth">The available width.</param>
		/// <param name="forward">Whether children after the visible range are added; otherwise children before it.</param>
		private void ExpandVisibleRange(double availableWidth, bool forward) {
			this.CoerceVisibleRange();
			if (this.InternalChildren.Count == 0)
				return;

			double totalWidth = 0;
			for (int i = this.firstVisibleChild; i <= this.lastVisibleChild; i++)
				totalWidth += this.InternalChildren[i].DesiredSize.Width;

			bool hasOuterMargin = false;

			if (forward) {
				for (int i = this.lastVisibleChild + 1; i < this.InternalChildren.Count; i++) {
					double trailingMargin = 0;
					FrameworkElement childFE = this.InternalChildren[i] as FrameworkElement;
					if (childFE != null) {
						if (!hasOuterMargin) {
							hasOuterMargin = true;
							totalWidth += Math.Max(0, -childFE.Margin.Left);
						}
						trailingMargin = Math.Max(0, -childFE.Margin.Right);
					}

					totalWidth += this.InternalChildren[i].DesiredSize.Width;
					if (totalWidth + trailingMargin > availableWidth)
						return;

					this.lastVisibleChild = i;
				}
			}
			else {
				for (int i = this.firstVisibleChild - 1; i >= 0; i--) {
					double trailingMargin = 0;
					FrameworkElement childFE = this.InternalChildren[i] as FrameworkElement;
					if (childFE != null) {
						if (!hasOuterMargin) {
							hasOuterMargin = true;
							totalWidth += Math.Max(0, -childFE.Margin.Right);
						}
						trailingMargin = Math.Max(0, -childFE.Margin.Left);
					}

					totalWidth += this.InternalChildren[i].DesiredSize.Width;
					if (totalWidth + trailingMargin > availableWidth)
						return;

					this.firstVisibleChild = i;
				}
			}
		}

		/// <summary>
        /// Gets or sets the tab element currently selected in the panel.
		/// </summary>
		/// <value>The tab element currently selected in the panel; otherwise, <c>null</c>.</value>
        /// <remarks>This is a dependency property.</remarks>
		public UIElement SelectedTab {
			get { return this.GetValue(SelectedTabProperty) as UIElement; }
			set { this.SetValue(SelectedTabProperty, value); }
		}

		/// <summary>
        /// Called when the <see cref="SelectedTab"/> dependency property has changed.
		/// </summary>
		/// <param name="d">The dependency object on which the property has changed.</param>
		/// <param name="e">Information about the changed event.</param>
        private static void OnSelectedTabChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            TabbedMdiTabPanel sender = (TabbedMdiTabPanel)d;
            if (!sender.IsInitialized)
                return;

			UIElement[] children = new UIElement[sender.InternalChildren.Count];
			sender.InternalChildren.CopyTo(children, 0);
			
			foreach (UIElement child in children)
			{
				sender.RemoveVisualChild(child);
				sender.AddVisualChild(child);
			}
		}
	}
}
