using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using QuaneniaSoftware.Windows.Media.Animation;

namespace QuaneniaSoftware.Windows.Controls.Docking.Switching
{
	/////////////////////////////////////////////////////////////////////////////////////////////
	
	///<summary>Represents the element that arranges child UI elements of the <see cref="SwitcherGridListBox"/> class.</summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class SwitcherGridListBoxPanel : Panel
	{

		private int columns;
		private int invisibleItemsCount;
		private Size itemSize;
		private int rows;
		private int visibilityIndex;
		private int visibleItemsCount;
		
		///<summary>Gets the number of columns in the panel.</summary>
		internal int Columns
		{
			get { return columns; }
		}
		
		///<summary>Gets the number of rows in the panel.</summary>
		internal int Rows
		{
			get { return rows; }
		}

		///<summary>Gets or sets the index used to determine visibility of the children.</summary>
		internal int VisibilityIndex
		{
			get { return visibilityIndex; }
			set
			{
				if (visibilityIndex == value)
					return;
				visibilityIndex = value;
				this.InvalidateMeasure();
			}
		}

		///<summary>Gets the number of visible child elements.</summary>
		internal int VisibleItemsCount
		{
			get { return visibleItemsCount; }
		}

		/// <summary>Arranges the child elements of this panel.</summary>
		/// <param name="finalSize">The <see cref="Size"/> this element should use to arrange its children.</param>
		/// <returns>The actual <see cref="Size"/> that was used for the arrangement of child items.</returns>
		/// <overrides>Panel.ArrangeOverride</overrides>
		protected override Size ArrangeOverride(Size finalSize)
		{
			SwitcherGridListBox listBox = (SwitcherGridListBox)QuaneniaSoftware.Windows.Media.VisualTreeHelperExtended.GetAncestor(this, typeof(SwitcherGridListBox));
			if (listBox == null)
				return new Size();

			int count = this.InternalChildren.Count;
			double left = 0, top = 0;
			UIElement child;
			
			// Arrange any items that will be visible
			for (int i = 0; i < count; i++)
			{
				if ((i >= visibilityIndex) && (i < (visibilityIndex + visibleItemsCount)))
				{
					child = this.InternalChildren[i];
					child.Opacity = 1.0;
					int arrangeIndex = i - visibilityIndex;
					if (listBox.CanScrollUp)
						arrangeIndex += 1;
					left = (arrangeIndex / rows) * itemSize.Width;
					top = (arrangeIndex % rows) * itemSize.Height;
					child.Arrange(new Rect(left, top, itemSize.Width, itemSize.Height));
				}
			}

			// Set opacity on any items not visible
			for (int i = 0; i < count; i++)
			{
				if ((i < visibilityIndex) || (i >= (visibilityIndex + visibleItemsCount)))
				{
					child = this.InternalChildren[i];
					child.Opacity = 0.0;
				}
			}

			return new Size(itemSize.Width * columns, itemSize.Height * rows);
		}

		/// <summary>Measures the child elements of an <see cref="SwitcherGridListBoxPanel"/> in anticipation of arranging them during the <see cref="ArrangeOverride"/> pass.</summary>
		/// <param name="availableSize">A maximum <see cref="Size"/> value to invoke non-stacking layout behavior.  This method can return a larger size to indicate that the child wants a larger amount of space than the parent can actually give it.</param>
		/// <returns>The size that this element determines it needs during the arrange pass for its child elements.</returns>
		/// <overrides>Panel.MeasureOverride</overrides>
		protected override Size MeasureOverride(Size availableSize)
		{
			// Measure the items and find the one with the largest desired size
			// for the columns and rows that are specified in the owning ListBox
			SwitcherGridListBox listBox = (SwitcherGridListBox)QuaneniaSoftware.Windows.Media.VisualTreeHelperExtended.GetAncestor(this, typeof(SwitcherGridListBox));
			itemSize = new Size(0, 0);
			foreach (UIElement child in this.InternalChildren)
			{
				child.Measure(new Size(Double.PositiveInfinity, availableSize.Height));
				itemSize.Width = Math.Ceiling(Math.Max(itemSize.Width, child.DesiredSize.Width));
				itemSize.Height = Math.Ceiling(Math.Max(itemSize.Height, child.DesiredSize.Height));
			}

			if (listBox == null)
				return new Size();

			listBox.ItemWidth = itemSize.Width;
			listBox.ItemHeight = itemSize.Height;

			int count = this.InternalChildren.Count;
			int fitWidth = DockingHelper.ToIntOrMax(availableSize.Height / itemSize.Height);
			int columnsAvailable = Math.Min(fitWidth, count);

			// Calculate the number of items per column.
			// Use the number of items that fit vertically if possible.  If there is not enough
			// horizontal space, adjust down the number of items per column so that there is a
			// scrollable area
			rows = Math.Max(Math.Min(columnsAvailable, listBox.MaxRows), 1);

			// Calculate the number of columns.  This will be the total number of items divided
			// by the number of items per column, so that the visible items may be scrollable
			columns = Math.Max(Math.Min((int)Math.Ceiling(count / ((float)rows)), listBox.MaxColumns), 1);

			// Determine the number of items visible in the view
			visibleItemsCount = Math.Min((columns * rows), count);

			// Determine the number of items that are out of view and keep the visibility index in range
			invisibleItemsCount = Math.Max(0, count - visibleItemsCount);
			visibilityIndex = Math.Min(invisibleItemsCount, Math.Max(0, visibilityIndex));

			// Update the buttons' enabled states
			listBox.CanScrollUp = (visibilityIndex > 0);
			listBox.CanScrollDown = ((visibilityIndex < invisibleItemsCount));

			// Reserve a slot for each scroll button that is shown
			if (listBox.CanScrollUp)
			{
				visibleItemsCount--;
			}
			if (listBox.CanScrollDown)
				visibleItemsCount--;
			visibleItemsCount = Math.Max(visibleItemsCount, 0);

			// Adjust the size of the panel so you can only step one whole item over at a time
			double width = itemSize.Width * columns;
			double height = itemSize.Height * rows;
			return new Size(width, height);
		}

	}
	
	/////////////////////////////////////////////////////////////////////////////////////////////
	
}
