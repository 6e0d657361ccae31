namespace QuaneniaSoftware.Windows.Controls.Docking.Switching {
	using System;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Controls.Primitives;
	using System.Windows.Input;
	using QuaneniaSoftware.Windows.Data;
	using QuaneniaSoftware.Windows.Media;

	/// <summary>
	/// Represents a grid of list box items.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class SwitcherGridListBox : SwitcherListBox {
		
		// The DependencyProperty definitions
		private static readonly DependencyPropertyKey    CanScrollDownPropertyKey        = DependencyProperty.RegisterReadOnly("CanScrollDown", typeof(bool), typeof(SwitcherGridListBox), new FrameworkPropertyMetadata(false));
		private static readonly DependencyPropertyKey    CanScrollUpPropertyKey          = DependencyProperty.RegisterReadOnly("CanScrollUp", typeof(bool), typeof(SwitcherGridListBox), new FrameworkPropertyMetadata(false));
		private static readonly DependencyPropertyKey    ItemHeightPropertyKey           = DependencyProperty.RegisterReadOnly("ItemHeight", typeof(double), typeof(SwitcherGridListBox), new FrameworkPropertyMetadata(20.0));
		private static readonly DependencyPropertyKey    ItemWidthPropertyKey            = DependencyProperty.RegisterReadOnly("ItemWidth", typeof(double), typeof(SwitcherGridListBox), new FrameworkPropertyMetadata(180.0));

		/// <summary>
		/// Identifies the <see cref="P:CanScrollDown"/> dependency property.
		/// </summary>
		/// <value>The identifier for the <see cref="P:CanScrollDown"/> dependency property.</value>
		public static readonly DependencyProperty       CanScrollDownProperty           = CanScrollDownPropertyKey.DependencyProperty;
		
		/// <summary>
		/// Identifies the <see cref="P:CanScrollUp"/> dependency property.
		/// </summary>
		/// <value>The identifier for the <see cref="P:CanScrollUp"/> dependency property.</value>
		public static readonly DependencyProperty       CanScrollUpProperty             = CanScrollUpPropertyKey.DependencyProperty;
		
		/// <summary>
		/// Identifies the <see cref="P:ItemHeight"/> dependency property.
		/// </summary>
		/// <value>The identifier for the <see cref="P:ItemHeight"/> dependency property.</value>
		public static readonly DependencyProperty       ItemHeightProperty              = ItemHeightPropertyKey.DependencyProperty;
		
		/// <summary>
		/// Identifies the <see cref="P:ItemWidth"/> dependency property.
		/// </summary>
		/// <value>The identifier for the <see cref="P:ItemWidth"/> dependency property.</value>
		public static readonly DependencyProperty       ItemWidthProperty               = ItemWidthPropertyKey.DependencyProperty;

		/// <summary>
		/// Identifies the <see cref="P:MaxColumns"/> dependency property.
		/// </summary>
		/// <value>The identifier for the <see cref="P:MaxColumns"/> dependency property.</value>
		public static readonly DependencyProperty       MaxColumnsProperty              = DependencyProperty.Register("MaxColumns", typeof(int), typeof(SwitcherGridListBox), new FrameworkPropertyMetadata(1), IsValidMaxColumns);

		/// <summary>
		/// Identifies the <see cref="P:MaxRows"/> dependency property.
		/// </summary>
		/// <value>The identifier for the <see cref="P:MaxRows"/> dependency property.</value>
		public static readonly DependencyProperty       MaxRowsProperty                 = DependencyProperty.Register("MaxRows", typeof(int), typeof(SwitcherGridListBox), new FrameworkPropertyMetadata(15), IsValidMaxRows);

		/// <summary>
		/// Initializes the <see cref="SwitcherGridListBox"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static SwitcherGridListBox() {

			// Override the DefaultStyleKeyProperty
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(SwitcherGridListBox), new FrameworkPropertyMetadata(typeof(SwitcherGridListBox)));

			// Set the default items panel
			ItemsControl.ItemsPanelProperty.OverrideMetadata(typeof(SwitcherGridListBox), new FrameworkPropertyMetadata(new ItemsPanelTemplate(new FrameworkElementFactory(typeof(SwitcherGridListBoxPanel)))));

			// Handle the LineDownCommand and LineUpCommand
			CommandManager.RegisterClassCommandBinding(typeof(SwitcherGridListBox), new CommandBinding(ScrollBar.LineDownCommand, new ExecutedRoutedEventHandler(OnLineDownCommand)));
			CommandManager.RegisterClassCommandBinding(typeof(SwitcherGridListBox), new CommandBinding(ScrollBar.LineUpCommand, new ExecutedRoutedEventHandler(OnLineUpCommand)));
		}

		#region CanScrollDown
		/// <summary>
		/// Gets or sets a value indicating whether the control can scroll vertically in the down direction.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if the control can scroll vertically in the down direction; otherwise, <see langword="false"/>.
		/// </value>
		public bool CanScrollDown {
			get { return (bool)this.GetValue(CanScrollDownProperty); }
			internal set { this.SetValue(CanScrollDownPropertyKey, value); }
		}
		#endregion


		#region CanScrollUp
		/// <summary>
		/// Gets or sets a value indicating whether the control can scroll vertically in the up direction.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if the control can scroll vertically in the up direction; otherwise, <see langword="false"/>. The default is <see langword="false"/>.
		/// </value>
		public bool CanScrollUp {
			get { return (bool)this.GetValue(CanScrollUpProperty); }
			internal set { this.SetValue(CanScrollUpPropertyKey, value); }
		}
		#endregion


		#region ItemHeight
		/// <summary>
		/// Gets or sets the height of each item in the control.
		/// </summary>
		/// <value>
		/// The height of each item in the control.  The default is 20.
		/// </value>
		public double ItemHeight {
			get { return (double)this.GetValue(ItemHeightProperty); }
			internal set { this.SetValue(ItemHeightPropertyKey, value); }
		}
		#endregion


		#region ItemWidth
		/// <summary>
		/// Gets or sets the width of each item in the control.
		/// </summary>
		/// <value>
		/// The width of each item in the control.  The default is 180.
		/// </value>
		public double ItemWidth {
			get { return (double)this.GetValue(ItemWidthProperty); }
			internal set { this.SetValue(ItemWidthPropertyKey, value); }
		}
		#endregion


		#region MaxColumns
		/// <summary>
		/// Gets or sets the maximum number of columns to display.
		/// </summary>
		/// <value>
		/// The maximum number of columns to display.  The default is 1.
		/// </value>
		public int MaxColumns { 
			get { return (int)this.GetValue(MaxColumnsProperty); }
			set { this.SetValue(MaxColumnsProperty, value); }
		}
		#endregion


		#region MaxRows
		/// <summary>
		/// Gets or sets the maximum number of rows to display for any one column.
		/// </summary>
		/// <value>
		/// The maximum number of rows to display for any one column.  The default is 15.
		/// </value>
		public int MaxRows { 
			get { return (int)this.GetValue(MaxRowsProperty); }
			set { this.SetValue(MaxRowsProperty, value); }
		}
		#endregion


		#region Columns
		/// <summary>
		/// Gets the number of columns currently visible.
		/// </summary>
		/// <value>The number of columns currently visible.</value>
		internal int Columns {
			get { 
				SwitcherGridListBoxPanel panels = this.ItemsPanelInstance;
				if (panels == null) return 1;
				return panels.Columns;
			}
		}
		#endregion
		
		#region ItemsPanelInstance
		/// <summary>
		/// Returns the <see cref="SwitcherGridListBoxPanel" />.
		/// </summary>
		/// <value>The <see cref="SwitcherGridListBoxPanel" />.</value>
		private SwitcherGridListBoxPanel ItemsPanelInstance {
			get { return VisualTreeHelperExtended.GetFirstDescendant(this, typeof(SwitcherGridListBoxPanel)) as SwitcherGridListBoxPanel; }
		}
		#endregion

		#region Invalidate
		/// <summary>
		/// Invalidates the measurement state (layout) for the element.
		/// </summary>
		/// <remarks>
		/// An invalidated element is queued for an update that will occur asynchronously.
		/// </remarks>
		internal override void Invalidate() {
			this.InvalidateMeasure();
		}
		#endregion

		#region IsValidMaxRows, IsValidMaxColumns

		// MaxColumnsProperty ValidateValueCallback
		private static bool IsValidMaxColumns(object newValue) {
			return ValidationHelper.ValidateInt32IsGreaterThanOrEqual(newValue, 1);
		}

		// MaxRowsProperty ValidateValueCallback
		private static bool IsValidMaxRows(object newValue) {
			return ValidationHelper.ValidateInt32IsGreaterThanOrEqual(newValue, 3);
		}
		#endregion

		#region OnLineDownCommand

		// Handles the LineDownCommand
		private static void OnLineDownCommand(object sender, ExecutedRoutedEventArgs e) {
			SwitcherGridListBox listBox = (SwitcherGridListBox)sender;
			listBox.SelectLastVisible();
			listBox.SelectNext();
			e.Handled = true;
		}
		#endregion

		#region OnLineUpCommand

		// Handles the LineUpCommand
		private static void OnLineUpCommand(object sender, ExecutedRoutedEventArgs e) {
			SwitcherGridListBox listBox = (SwitcherGridListBox)sender;
			listBox.SelectFirstVisible();
			listBox.SelectPrevious();
			e.Handled = true;
		}
		#endregion

		#region OnPreviewMouseLeftButtonUp
		/// <summary>
		/// Called when the <see cref="E:System.Windows.UIElement.PreviewMouseLeftButtonUp"></see> routed event occurs.
		/// </summary>
		/// <param name="e">Event data for the event.</param>
		protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e) {
			base.OnPreviewMouseLeftButtonUp(e);
			if (e.Handled) return;

			if (this.SelectedIndex != -1) {
				ListBoxItem listBoxItem = this.ItemContainerGenerator.ContainerFromIndex(this.SelectedIndex) as ListBoxItem;
				if (listBoxItem == null) return;

				if (VisualTreeHelperExtended.IsMouseOver(listBoxItem, e)) {
					Switcher parentSwitcher = this.TemplatedParent as Switcher;
					if (parentSwitcher == null) return;
					parentSwitcher.Close();
				}
			}
		}
		#endregion

		#region SelectFirstVisible
		/// <summary>
		/// Selects the first visible item.
		/// </summary>
		/// <returns>
		/// <c>true</c> if the item selection changed; otherwise, <c>false</c>.
		/// </returns>
		public bool SelectFirstVisible() {
			SwitcherGridListBoxPanel panel = this.ItemsPanelInstance; 
			if (panel != null) {
				int index = panel.VisibilityIndex;
				return this.SelectIndex(index);
			}
			return false;
		}
		#endregion

		#region SelectIndex
		// Selects the item at the specified grid index
		internal bool SelectIndex(int columnIndex, int rowIndex) {
			SwitcherGridListBoxPanel panel = this.ItemsPanelInstance;
			if (panel != null) {
				// Clamp for column
				columnIndex = Math.Max(Math.Min(columnIndex, panel.Columns - 1), 0);

				// Clamp for row
				rowIndex = Math.Max(Math.Min(rowIndex, panel.Rows - 1), 0);

				// In the first cell, skip the partially visible item above
				if ((columnIndex == 0) && (rowIndex == 0) && (this.CanScrollUp))
					rowIndex++;

				// In the last cell, skip the partially visible item below
				if ((columnIndex == panel.Columns - 1) && (rowIndex == panel.Rows - 1) && (this.CanScrollDown))
					rowIndex--;

				if ((rowIndex < 0) || (rowIndex >= panel.Rows))
					return false;

				int newSelectedIndex = panel.VisibilityIndex + (columnIndex * panel.Rows) + rowIndex;
				return this.SelectIndex(newSelectedIndex);
			}

			return false;
		}
		#endregion

		#region SelectLastVisible
		/// <summary>
		/// Selects the last visible item.
		/// </summary>
		/// <returns>
		/// <c>true</c> if the item selection changed; otherwise, <c>false</c>.
		/// </returns>
		public bool SelectLastVisible() {
			SwitcherGridListBoxPanel panel = this.ItemsPanelInstance; 
			if (panel != null) {
				int index = panel.VisibilityIndex + panel.VisibleItemsCount -1;
				return this.SelectIndex(index);
			}
			return false;
		}
		#endregion

		#region EnsureSelectionVisibility
		/// <summary>
		/// Guarantees the current selected index is visible.
		/// </summary>
		internal override void EnsureSelectionVisibility() {
			SwitcherGridListBoxPanel panel = this.ItemsPanelInstance;
			if (panel == null) return;

			if (panel.VisibleItemsCount > 0) {

				// Index before the visible range, scroll back to it
				if (this.SelectedIndex < panel.VisibilityIndex) {
					panel.VisibilityIndex = this.SelectedIndex;
				}

				// Index after the visible range, scroll forward to it
				if (this.SelectedIndex >= (panel.VisibilityIndex + panel.VisibleItemsCount)) {
					panel.VisibilityIndex = this.SelectedIndex - panel.VisibleItemsCount + 1;
				}

				// In the first row, try scrolling up to get a partial
				if ((this.SelectedIndex == panel.VisibilityIndex) && (this.CanScrollUp)) {
					panel.VisibilityIndex--;
				}

				// In the last row, try scrolling down to get a partial
				if (((panel.VisibilityIndex + panel.VisibleItemsCount) == this.SelectedIndex) && (this.CanScrollDown)) {
					panel.VisibilityIndex++;
				}
			}
		}
		#endregion

		#region GetOffsetFromSelectedIndex
		/// <summary>
		/// Returns the column and row of the SelectedIndex relative to the first visible item.
		/// </summary>
		/// <returns>The column and row of the SelectedIndex, or (-1, -1) if it is not visible.</returns>
		internal Point GetOffsetFromSelectedIndex() {
			int column = -1;
			int row = -1;

			SwitcherGridListBoxPanel panel = this.ItemsPanelInstance;
			if (panel != null) {
				int index = this.SelectedIndex;

				if ((index >= panel.VisibilityIndex) && (index < (panel.VisibilityIndex + panel.VisibleItemsCount))) {

					int distance = index - panel.VisibilityIndex;
					int offset = this.CanScrollUp ? 1 : 0;
					int grid = distance + offset;
					column = grid / this.MaxRows;
					row = grid % this.MaxRows;
					return new Point(column, row);
				}
			}

			return new Point(column, row);
		}
		#endregion
	}
}
