namespace QuaneniaSoftware.Windows.Controls.Docking.Switching {
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Input;
	using System.Windows.Media;
	using System.Windows.Shapes;
	using QuaneniaSoftware.Windows.Controls.Docking;

	/// <summary>
	/// Represents a standard switcher that appears when the user presses Ctrl+Tab.
	/// </summary>
	[TemplatePart(Name = "PART_Documents", Type = typeof(SwitcherGridListBox))]
	[TemplatePart(Name = "PART_Preview", Type = typeof(Border))]
	[TemplatePart(Name = "PART_ToolWindows", Type = typeof(SwitcherGridListBox))]
	public class StandardSwitcher : Switcher {
        private const string PART_Documents = "PART_Documents";
        private const string PART_Preview = "PART_Preview";
        private const string PART_ToolWindows = "PART_ToolWindows";

        /// <summary>
        /// Identifies the <see cref="MaxDocumentsColumns"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty MaxDocumentsColumnsProperty;

        #region Static Constructor

        /// <summary>
		/// Implements the type static constructor.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static StandardSwitcher() {
			// Register dependency properties
			MaxDocumentsColumnsProperty = DependencyProperty.Register("MaxDocumentsColumns", typeof(int), typeof(StandardSwitcher),
				new FrameworkPropertyMetadata(2), ValidateMaxDocumentsColumns);

			// Override default style
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(StandardSwitcher), new FrameworkPropertyMetadata(typeof(StandardSwitcher)));
		}

		#endregion

		/// <summary>
		/// Validates a value of the <see cref="MaxDocumentsColumns"/> property.
		/// </summary>
		/// <param name="value">The value to validate.</param>
		/// <returns><c>true</c> if the value is valid; otherwise, <c>false</c>.</returns>
		private static bool ValidateMaxDocumentsColumns(object value) {
			return QuaneniaSoftware.Windows.Data.ValidationHelper.ValidateInt32IsGreaterThanOrEqual(value, 1);
		}

		/// <summary>
		/// Updates the preview area.
		/// </summary>
		private void UpdatePreview() {
			Border previewBorder = this.GetTemplateChild(StandardSwitcher.PART_Preview) as Border;
			if (previewBorder == null)
				return;

			// Get the target object to preview
			Size previewSize;
			UIElement previewTarget = (this.SelectedWindow != null ? this.SelectedWindow.Content as UIElement : null);
			if (previewTarget == null) {
				previewTarget = new Rectangle() {
					Width = 200,
					Height = 200,
					Fill = Brushes.White
				};
			}

			if (this.SelectedWindow != null)
				previewSize = DockingHelper.GetWindowSize(this.SelectedWindow);
			else
				previewSize = new Size(200, 200);

			// Render the visual to a brush
			VisualBrush previewBrush = CreatePreviewBrush(previewTarget, previewSize);

			// Create the preview
			ToolWindow toolWindow = this.SelectedWindow as ToolWindow;
			if ((toolWindow != null) && (toolWindow.State != DockingWindowState.Document)) {

				// Create a temporary container since accessing the actual container disconnects it
				Border border = new Border() {
					Width = previewSize.Width,
					Height = previewSize.Height,
					Background = previewBrush
				};
				ToolWindow toolWindowClone = new ToolWindow() {
					Title = toolWindow.Title,
					CanAutoHide = toolWindow.CanAutoHideResolved,
					CanClose = toolWindow.CanCloseResolved,
					HasOptions = toolWindow.HasOptionsResolved,
					Content = border
				};
				var container = new ToolWindowContainer();
				container.Items.Add(toolWindowClone);

				// Capture a snapshot of the element
				container.Measure(new Size(Double.PositiveInfinity, Double.PositiveInfinity));
				previewSize = container.DesiredSize;
				container.Arrange(new Rect(new Point(0, 0), previewSize));
				previewBrush = CreatePreviewBrush(container, previewSize);
			}

			// Update the border to match the preview size
			previewBorder.Width = previewSize.Width;
			previewBorder.Height = previewSize.Height;
			previewBorder.Background = previewBrush;
		}

		/// <summary>
		/// Creates a brush that renders the preview target.
		/// </summary>
		/// <param name="previewTarget">The preview target element.</param>
		/// <param name="previewSize">The size of the preview.</param>
		/// <returns>The brush that renders the preview target.</returns>
		private static VisualBrush CreatePreviewBrush(UIElement previewTarget, Size previewSize) {
			previewTarget.UpdateLayout();
			return new VisualBrush(previewTarget) {
				Viewbox = new Rect(new Point(0, 0), previewSize),
				ViewboxUnits = BrushMappingMode.Absolute,
				Viewport = new Rect(new Point(0, 0), previewSize),
				ViewportUnits = BrushMappingMode.Absolute
			};
		}

		#region MaxDocumentsColumns Property
		/// <summary>
		/// Gets or sets the maximum number of documents columns.
		/// </summary>
		/// <value>The maximum number of documents columns.</value>
		public int MaxDocumentsColumns {
			get { return (int)this.GetValue(MaxDocumentsColumnsProperty); }
			set { this.SetValue(MaxDocumentsColumnsProperty, value); }
		}
		#endregion

		/// <summary>
		/// Called when a key is pressed down.
		/// </summary>
		/// <param name="e">A <see cref="KeyEventArgs"/> that contains the event data.</param>
		protected override void OnKeyDown(KeyEventArgs e) {
			SwitcherGridListBox lb1 = this.GetTemplateChild(StandardSwitcher.PART_Documents) as SwitcherGridListBox;
			SwitcherGridListBox lb2 = this.GetTemplateChild(StandardSwitcher.PART_ToolWindows) as SwitcherGridListBox;
			if ((lb1 == null) || (lb2 == null))
				return;

			SwitcherGridListBox selectedList = (lb1.SelectedIndex != -1 ? lb1 : lb2);
			SwitcherGridListBox otherList = (selectedList == lb1 ? lb2 : lb1);
			if (otherList.Items.Count == 0)
				otherList = selectedList;

			switch (e.Key) {
				case Key.Left:
					Point minPoint = selectedList.GetMinItemPoint();
					if (minPoint != new Point(-1, -1)) {
						if (minPoint.X > 0) {
							selectedList.SetSelectedItem((int)minPoint.X - 1, (int)minPoint.Y);
						}
						else {
							otherList.SetSelectedItem(Int32.MaxValue, (int)minPoint.Y);
						}
					}
					break;
				case Key.Right:
					Point maxPoint = selectedList.GetMinItemPoint();
					if (maxPoint != new Point(-1, -1)) {
						if (maxPoint.X < selectedList.Columns - 1) {
							selectedList.SetSelectedItem((int)maxPoint.X + 1, (int)maxPoint.Y);
						}
						else {
							otherList.SetSelectedItem(0, (int)maxPoint.Y);
						}
					}
					break;
				case Key.Up:
					if (!selectedList.SelectPrevious()) {
						otherList.SelectLast();
					}
					break;
				case Key.Down:
					if (!selectedList.SelectNext()) {
						otherList.SelectFirst();
					}
					break;
			}

			if (e.Handled)
				return;

			base.OnKeyDown(e);
		}

		protected override void OnSelectedWindowChanged(DockingWindow oldValue, DockingWindow newValue) {
			this.UpdatePreview();
		}
	}
}
