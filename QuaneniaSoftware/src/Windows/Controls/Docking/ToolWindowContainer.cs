using QuaneniaSoftware.Windows.Controls.Docking.Preview;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Docking {
	/// <summary>
	/// Represents a visual container for <see cref="ToolWindow"/> instances.
	/// </summary>
	/// <remarks>This container only supports <see cref="ToolWindow"/> children.</remarks>
	[TemplatePart(Name = "PART_TitleBar", Type = typeof(UIElement))]
	public class ToolWindowContainer : DockingWindowContainer {

		private const string PART_TitleBar = "PART_TitleBar";

		private PreviewState previewState;
		private UIElement titleBar;

		#region Static Members
		internal static readonly DependencyProperty InheritableFlagProperty = DependencyProperty.RegisterAttached("ParticipatesInAutoHideSelection", typeof(bool), typeof(ToolWindowContainer), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));
		/// <summary>Identifies the <see cref="TabBarSpacerBackgroundProperty"/> dependency property.</summary>	
		public static readonly DependencyProperty TabBarSpacerBackgroundProperty = DependencyProperty.Register("TabBarSpacerBackground", typeof(Brush), typeof(ToolWindowContainer), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));
		/// <summary>Identifies the <see cref="TabBarSpacerBorderBrushProperty"/> dependency property.</summary>	
		public static readonly DependencyProperty TabBarSpacerBorderBrushProperty = DependencyProperty.Register("TabBarSpacerBorderBrush", typeof(Brush), typeof(ToolWindowContainer), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));
		/// <summary>Identifies the <see cref="TitleBarBackgroundActiveProperty"/> dependency property.</summary>	
		public static readonly DependencyProperty TitleBarBackgroundActiveProperty = DependencyProperty.Register("TitleBarBackgroundActive", typeof(Brush), typeof(ToolWindowContainer), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));
		/// <summary>Identifies the <see cref="TitleBarBackgroundInactiveProperty"/> dependency property.</summary>	
		public static readonly DependencyProperty TitleBarBackgroundInactiveProperty = DependencyProperty.Register("TitleBarBackgroundInactive", typeof(Brush), typeof(ToolWindowContainer), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));
		/// <summary>Identifies the <see cref="TitleBarBorderActiveBrushProperty"/> dependency property.</summary>	
		public static readonly DependencyProperty TitleBarBorderActiveBrushProperty = DependencyProperty.Register("TitleBarBorderActiveBrush", typeof(Brush), typeof(ToolWindowContainer), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));
		/// <summary>Identifies the <see cref="TitleBarBorderInactiveBrushProperty"/> dependency property.</summary>	
		public static readonly DependencyProperty TitleBarBorderInactiveBrushProperty = DependencyProperty.Register("TitleBarBorderInactiveBrush", typeof(Brush), typeof(ToolWindowContainer), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));
		/// <summary>Identifies the <see cref="TitleBarForegroundActiveProperty"/> dependency property.</summary>	
		public static readonly DependencyProperty TitleBarForegroundActiveProperty = DependencyProperty.Register("TitleBarForegroundActive", typeof(Brush), typeof(ToolWindowContainer), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));
		/// <summary>Identifies the <see cref="TitleBarForegroundInactiveProperty"/> dependency property.</summary>	
		public static readonly DependencyProperty TitleBarForegroundInactiveProperty = DependencyProperty.Register("TitleBarForegroundInactive", typeof(Brush), typeof(ToolWindowContainer), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));
		/// <summary>Identifies the <see cref="TitleBarBorderCornerRadiusProperty"/> dependency property.</summary>	
		public static readonly DependencyProperty TitleBarBorderCornerRadiusProperty = DependencyProperty.Register("TitleBarBorderCornerRadius", typeof(CornerRadius), typeof(ToolWindowContainer), new FrameworkPropertyMetadata(new CornerRadius(0.0), FrameworkPropertyMetadataOptions.AffectsRender));
		/// <summary>Identifies the <see cref="TitleBarBorderThicknessProperty"/> dependency property.</summary>	
		public static readonly DependencyProperty TitleBarBorderThicknessProperty = DependencyProperty.Register("TitleBarBorderThickness", typeof(Thickness), typeof(ToolWindowContainer), new FrameworkPropertyMetadata(new Thickness(0.0), FrameworkPropertyMetadataOptions.AffectsMeasure));

		/// <summary>
		/// Initializes static members of the <see cref="ToolWindowContainer"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static ToolWindowContainer() {
			// Override the ToolWindowTransitionSelector property's metadata
			DockSite.ToolWindowTransitionSelectorProperty.OverrideMetadata(typeof(ToolWindowContainer), new FrameworkPropertyMetadata(null, null,
				(obj, baseValue) => {
					var container = (ToolWindowContainer)obj;
					switch (container.State) {
						case DockingWindowState.Docked:
						case DockingWindowState.Undocked:
						case DockingWindowState.Floating:
							return baseValue;
					}
					return null;
				}));

			// Override the style key property in WPF
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ToolWindowContainer), new FrameworkPropertyMetadata(typeof(ToolWindowContainer)));

			// Register handlers
			EventManager.RegisterClassHandler(typeof(ToolWindowContainer), PopupButton.PopupClosedEvent, new RoutedEventHandler(PopupClosed));
			EventManager.RegisterClassHandler(typeof(ToolWindowContainer), PopupButton.PopupOpeningEvent, new System.EventHandler<QuaneniaSoftware.Windows.CancelRoutedEventArgs>(PopupOpening));

			CommandManager.RegisterClassCommandBinding(typeof(ToolWindowContainer), new CommandBinding(DockingCommands.ToggleWindowAutoHideState, new ExecutedRoutedEventHandler(OnToggleWindowAutoHideStateExecuted), new CanExecuteRoutedEventHandler(OnToggleWindowAutoHideStateCanExecute)));
			CommandManager.RegisterClassInputBinding(typeof(ToolWindowContainer), new InputBinding(DockingCommands.CloseWindow, new KeyGesture(Key.Escape, ModifierKeys.Shift)));
		}

		#region GetInheritableFlag

		#region GetInheritableFlag (internal static attached)

		/// <summary>
		/// Gets the value of the <see cref="InheritableFlagProperty"/> dependency property on an element.
		/// </summary>
		/// <param name="element">The element on which to retrieve the property value.</param>
		/// <returns>The value of the <see cref="InheritableFlagProperty"/> dependency property for the specified element.</returns>
		internal static bool GetInheritableFlag(DependencyObject element) {
			if (element == null) throw new ArgumentNullException("element");
			return (bool)element.GetValue(InheritableFlagProperty);
		}
		#endregion

		#endregion

		#region SetInheritableFlag

		#region SetInheritableFlag (internal static attached)

		/// <summary>
		/// Sets the value of the <see cref="InheritableFlagProperty"/> dependency property on an element.
		/// </summary>
		/// <param name="element">The element on which to set the property value.</param>
		/// <param name="value">The property value to set.</param>
		internal static void SetInheritableFlag(DependencyObject element, bool value) {
			if (element == null) throw new ArgumentNullException("element");
			element.SetValue(InheritableFlagProperty, value);
		}
		#endregion

		#endregion

		/// <summary>
		/// Handles the <see cref="PopupButton.PopupClosedEvent"/>.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <see cref="RoutedEventArgs"/> that contains the event data.</param>
		private static void PopupClosed(object sender, RoutedEventArgs e) {
			var button = e.OriginalSource as Primitives.TitleBarButton;
			if (button != null) {
				if (button.Command == DockingCommands.OpenOptionsMenu)
					button.PopupMenu = null;
			}
		}

		/// <summary>
		/// Handles the <see cref="PopupButton.PopupOpeningEvent"/>.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An <see cref="QuaneniaSoftware.Windows.CancelRoutedEventArgs"/> that contains the event data.</param>
		private static void PopupOpening(object sender, QuaneniaSoftware.Windows.CancelRoutedEventArgs e) {
			var container = (ToolWindowContainer)sender;
			var button = e.OriginalSource as Primitives.TitleBarButton;
			if (button != null) {
				if (button.Command == DockingCommands.OpenOptionsMenu)
					button.PopupMenu = container.GetWindowContextMenu();
			}
		}

		/// <summary>
		/// Handles the <see cref="DockingCommands.ToggleWindowAutoHideState"/> event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An <see cref="System.Windows.Input.CanExecuteRoutedEventArgs"/> that contains the event data.</param>
		private static void OnToggleWindowAutoHideStateCanExecute(object sender, CanExecuteRoutedEventArgs e) {
			var container = sender as ToolWindowContainer;
			if (container != null)
				e.CanExecute = ((container.State == DockingWindowState.Docked) || (container.State == DockingWindowState.AutoHide)) && container.CanAutoHide;
		}

		/// <summary>
		/// Handles the <see cref="DockingCommands.ToggleWindowAutoHideState"/> event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An <see cref="System.Windows.Input.ExecutedRoutedEventArgs"/> that contains the event data.</param>
		private static void OnToggleWindowAutoHideStateExecuted(object sender, ExecutedRoutedEventArgs e) {
			var container = (ToolWindowContainer)sender;
			DockSite site = container.DockSite;
			ToolWindow window = container.SelectedToolWindow;

			if (container.State == DockingWindowState.Docked) {
				Dock side = site.GetDockSide(container);

				if (site.AutoHidePerContainer)
					site.InsertDockedElement(container, side);
				else
					site.InsertDockedElement(window, side);

				site.AutoHideHost.Activate(window, false, SlideAnimations.None);
				site.AutoHideHost.Deactivate();
				site.ActivatePrimaryDocument();
			}
			else if (container.State == DockingWindowState.AutoHide) {
				Direction dockingDirection = DockingHelper.ToDirection(site.AutoHideHost.GetDock(container));

				if (site.AutoHidePerContainer)
					site.DockItemInDirection(container, dockingDirection, DockingWindowState.Docked);
				else
					site.DockItemInDirection(window, dockingDirection, DockingWindowState.Docked);

				DockingWindowContainer oldParent = window.ParentContainer;
				if (oldParent != null)
					oldParent.BeginInit();
				site.ActivateWindow(window);
				if (oldParent != null)
					oldParent.EndInit();
			}
		}
		#endregion

		#region Properties
		#region Private Properties
		#region TitleBar

		/// <summary>
		/// Gets the item that is the title bar.
		/// </summary>
		/// <value>The item that is the title bar.</value>
		private UIElement TitleBar {
			get { return GetTemplateChild(PART_TitleBar) as UIElement; }
		}
		#endregion
		#endregion

		#region Public Properties
		#region AutoHideHost
		/// <summary>
		/// Gets the <see cref="Primitives.AutoHideHost"/> that is hosting the container.
		/// </summary>
		/// <value>The <see cref="Primitives.AutoHideHost"/> that is hosting the container.</value>
		public Primitives.AutoHideHost AutoHideHost {
			get { return GetValue(Primitives.AutoHideHost.AutoHideHostProperty) as Primitives.AutoHideHost; }
		}
		#endregion
		#region CanAutoHide

		/// <summary>
		/// Gets whether the container can auto-hide.
		/// </summary>
		/// <value>
		/// <c>true</c> if the container can auto-hide; otherwise, <c>false</c>.
		/// </value>
		public bool CanAutoHide {
			get {
				bool returnValue = false;

				if (AutoHidePerContainer) {
					returnValue = VisualItems.Length > 0;
					foreach (ToolWindow window in VisualItems)
						returnValue &= window.CanAutoHideResolved;
				}
				else if (SelectedToolWindow != null)
					returnValue = SelectedToolWindow.CanAutoHideResolved;

				return returnValue;
			}
		}
		#endregion
		#region CanDrag

		/// <summary>
		/// Gets whether the container can be dragged.
		/// </summary>
		/// <value>
		/// <c>true</c> if the container can be dragged; otherwise, <c>false</c>.
		/// </value>
		public bool CanDrag {
			get {
				bool returnValue = VisualItems.Length > 0;
				foreach (ToolWindow window in VisualItems)
					returnValue &= window.CanDragResolved;
				return returnValue;
			}
		}
		#endregion
		#region CanDock

		/// <summary>
		/// Gets whether the container can dock.
		/// </summary>
		/// <value>
		/// <c>true</c> if the container can dock; otherwise, <c>false</c>.
		/// </value>
		public bool CanDock {
			get {
				bool returnValue = VisualItems.Length > 0;
				foreach (ToolWindow window in VisualItems)
					returnValue &= window.CanDockLeftResolved | window.CanDockTopResolved | window.CanDockRightResolved | window.CanDockBottomResolved;
				return returnValue;
			}
		}
		#endregion
		#region CanRaft

		/// <summary>
		/// Gets whether the container can float.
		/// </summary>
		/// <value>
		/// <c>true</c> if the container can float; otherwise, <c>false</c>.
		/// </value>
		public bool CanRaft {
			get {
				bool returnValue = VisualItems.Length > 0;
				foreach (ToolWindow window in VisualItems)
					returnValue &= window.CanRaftResolved;
				return returnValue;
			}
		}
		#endregion
		#region SelectedToolWindow

		/// <summary>
		/// Gets the selected <see cref="ToolWindow"/>.
		/// </summary>
		/// <value>The selected <see cref="ToolWindow"/>.</value>
		public ToolWindow SelectedToolWindow {
			get { return SelectedWindow as ToolWindow; }
		}
		#endregion
		#region AutoHidePerContainer

		/// <summary>
		/// Gets the <see cref="DockSite.AutoHidePerContainer"/> member from the nearest <see cref="DockSite"/>.
		/// </summary>
		/// <value>The value of the <see cref="DockSite.AutoHidePerContainer"/> member from the nearest <see cref="DockSite"/>.</value>
		private bool AutoHidePerContainer {
			get {
				if (DockSite != null)
					return DockSite.AutoHidePerContainer;
				return false;
			}
		}
		#endregion
		#region TabBarSpacerBackground

		/// <summary>
		/// Gets or sets the background <see cref="Brush"/> displayed behind the tab bar space.
		/// </summary>
		/// <value>The background <see cref="Brush"/> displayed behind the tab bar space.</value>
		public Brush TabBarSpacerBackground {
			get { return (Brush)GetValue(TabBarSpacerBackgroundProperty); }
			set { SetValue(TabBarSpacerBackgroundProperty, value); }
		}
		#endregion
		#region TabBarSpacerBorderBrush

		/// <summary>
		/// Gets or sets the border <see cref="Brush"/> for the tab bar space.
		/// </summary>
		/// <value>The border <see cref="Brush"/> for the tab bar space.</value>
		public Brush TabBarSpacerBorderBrush {
			get { return (Brush)GetValue(TabBarSpacerBorderBrushProperty); }
			set { SetValue(TabBarSpacerBorderBrushProperty, value); }
		}
		#endregion
		#region TitleBarBackgroundActive

		/// <summary>
		/// Gets or sets the active background <see cref="Brush"/> of the title bar container.
		/// </summary>
		/// <value>The active background <see cref="Brush"/> of the title bar container.</value>
		public Brush TitleBarBackgroundActive {
			get { return (Brush)GetValue(TitleBarBackgroundActiveProperty); }
			set { SetValue(TitleBarBackgroundActiveProperty, value); }
		}
		#endregion
		#region TitleBarBackgroundInactive

		/// <summary>
		/// Gets or sets the inactive background <see cref="Brush"/> of the title bar container.
		/// </summary>
		/// <value>The inactive background <see cref="Brush"/> of the title bar container.</value>
		public Brush TitleBarBackgroundInactive {
			get { return (Brush)GetValue(TitleBarBackgroundInactiveProperty); }
			set { SetValue(TitleBarBackgroundInactiveProperty, value); }
		}
		#endregion
		#region TitleBarBorderActiveBrush

		/// <summary>
		/// Gets or sets the active border <see cref="Brush"/> of the title bar container.
		/// </summary>
		/// <value>The active border <see cref="Brush"/> of the title bar container.</value>
		public Brush TitleBarBorderActiveBrush {
			get { return (Brush)GetValue(TitleBarBorderActiveBrushProperty); }
			set { SetValue(TitleBarBorderActiveBrushProperty, value); }
		}
		#endregion
		#region TitleBarBorderInactiveBrush

		/// <summary>
		/// Gets or sets the inactive border <see cref="Brush"/> of the title bar container.
		/// </summary>
		/// <value>The inactive border <see cref="Brush"/> of the title bar container.</value>
		public Brush TitleBarBorderInactiveBrush {
			get { return (Brush)GetValue(TitleBarBorderInactiveBrushProperty); }
			set { SetValue(TitleBarBorderInactiveBrushProperty, value); }
		}
		#endregion
		#region TitleBarForegroundActive

		/// <summary>
		/// Gets or sets the active foreground <see cref="Brush"/> of the title bar container.
		/// </summary>
		/// <value>The active foreground <see cref="Brush"/> of the title bar container.</value>
		public Brush TitleBarForegroundActive {
			get { return (Brush)GetValue(TitleBarForegroundActiveProperty); }
			set { SetValue(TitleBarForegroundActiveProperty, value); }
		}
		#endregion
		#region TitleBarForegroundInactive

		/// <summary>
		/// Gets or sets the inactive foreground <see cref="Brush"/> of the title bar container.
		/// </summary>
		/// <value>The inactive foreground <see cref="Brush"/> of the title bar container.</value>
		public Brush TitleBarForegroundInactive {
			get { return (Brush)GetValue(TitleBarForegroundInactiveProperty); }
			set { SetValue(TitleBarForegroundInactiveProperty, value); }
		}
		#endregion
		#region TitleBarBorderCornerRadius

		/// <summary>
		/// Gets or sets the <see cref="CornerRadius"/> for the title bar border.
		/// </summary>
		/// <value>The <see cref="CornerRadius"/> for the title bar border.</value>
		public CornerRadius TitleBarBorderCornerRadius {
			get { return (CornerRadius)GetValue(TitleBarBorderCornerRadiusProperty); }
			set { SetValue(TitleBarBorderCornerRadiusProperty, value); }
		}
		#endregion
		#region TitleBarBorderThickness

		/// <summary>
		/// Gets or sets the <see cref="Thickness"/> of the title bar border.
		/// </summary>
		/// <value>The <see cref="Thickness"/> of the title bar border.</value>
		public Thickness TitleBarBorderThickness {
			get { return (Thickness)GetValue(TitleBarBorderThicknessProperty); }
			set { SetValue(TitleBarBorderThicknessProperty, value); }
		}
		#endregion
		#endregion
		#endregion

		#region Methods

		#region Public Methods

		#region AutoHide

		/// <summary>
		/// Auto-hides the container.
		/// </summary>
		public void AutoHide() {
			if (DockSite != null)
				DockSite.DockElement(this);
		}
		/// <summary>
		/// Auto-hides the docked window container.
		/// </summary>
		/// <param name="dock">The <see cref="Dock"/> location of the auto-hide container.</param>
		public void AutoHide(Dock dock) {
			var dockSite = DockSite;
			if (dockSite != null)
				dockSite.InsertDockedElement(this, dock);
		}
		#endregion

		#region Dock

		/// <summary>
		/// Dock to the default location.
		/// </summary>
		public void Dock() {
			var dockSite = DockSite;
			if (dockSite != null)
				dockSite.ApplyDockState(this, DockingWindowState.Docked);
		}
		/// <summary>
		/// Dock to a specific <see cref="IDockTarget"/>.
		/// </summary>
		/// <param name="target">The target to which this item is docked.</param>
		/// <param name="direction">The <see cref="Direction"/> in relation to the docking target to which this item is docked.</param>
		public void Dock(IDockTarget target, Direction direction) {
			var dockSite = DockSite;
			if (dockSite != null)
				dockSite.FindDropTarget(this, target, direction);
		}
		#endregion

		#region Float

		/// <summary>
		/// Floats the docked window container.
		/// </summary>
		public void Float() {
			var dockSite = DockSite;
			if (dockSite != null)
				dockSite.DockWithPlacement(this, false, SelectedToolWindow == null ? (Point?)null : SelectedToolWindow.RaftingLocation, false);
		}

		/// <summary>
		/// Floats the docked window container at the target point.
		/// </summary>
		/// <param name="position">A <see cref="Point"/> that represents the floating location.</param>
		public void Float(Point position) {
			var dockSite = DockSite;
			if (dockSite != null)
				dockSite.DockWithPlacement(this, false, position, false);
		}
		#endregion

		#region Undock

		/// <summary>
		/// Undocks the window container.
		/// </summary>
		public void Undock() {
			var dockSite = DockSite;
			if (dockSite != null)
				dockSite.DockWithPlacement(this, true, SelectedToolWindow == null ? (Point?)null : SelectedToolWindow.RaftingLocation, false);
		}

		/// <summary>
		/// Undocks the window container to the target point.
		/// </summary>
		/// <param name="position">A <see cref="Point"/> that represents the undocked location.</param>
		public void Undock(Point position) {
			var dockSite = DockSite;
			if (dockSite != null)
				dockSite.DockWithPlacement(this, true, position, false);
		}
		#endregion

		/// <summary>
		/// Creates or identifies the element that is used to display the given item.
		/// </summary>
		/// <returns>The element that is used to display the given item.</returns>
		protected override DependencyObject GetContainerForItemOverride() { return new ToolWindow(true); }

		/// <summary>
		/// Determines if the specified item is (or is eligible to be) its own container.
		/// </summary>
		/// <param name="item">The item to check.</param>
		/// <returns>
		/// <c>true</c> if the item is (or is eligible to be) its own container; otherwise, <c>false</c>.
		/// </returns>
		protected override bool IsItemItsOwnContainerOverride(object item) { return (item is ToolWindow); }

		#region MoveToMdi
		/// <summary>
		/// Moves the item to the MDI area.
		/// </summary>
		public void MoveToMdi() {
			var dockSite = DockSite;
			if (dockSite != null)
				dockSite.ApplyDockState(this, DockingWindowState.Document);
		}

		/// <summary>
		/// Moves the item to a <see cref="TabbedMdiContainer"/>.
		/// </summary>
		/// <param name="target">The target to which this item is docked.</param>
		/// <param name="direction">The <see cref="Direction"/> in relation to the docking target to which this item is docked.</param>
		[SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
		public void MoveToMdi(TabbedMdiContainer target, Direction direction) { Dock(target, direction); }

		#endregion

		/// <summary>
		/// When overridden in a derived class, is invoked whenever application code or internal processes (such as a rebuilding layout pass) call <see cref="M:System.Windows.Controls.Control.ApplyTemplate"/>. In simplest terms, this means the method is called just before a UI element displays in an application. For more information, see Remarks.
		/// </summary>
		public override void OnApplyTemplate() {
			base.OnApplyTemplate();

			if (titleBar != null) {
				titleBar.MouseLeftButtonDown -= OnTitleBarLeftButtonDown;
				titleBar.MouseRightButtonDown -= OnTitleBarRightButtonDown;
			}

			titleBar = TitleBar;
			if (titleBar != null) {
				titleBar.MouseLeftButtonDown += OnTitleBarLeftButtonDown;
				titleBar.MouseRightButtonDown += OnTitleBarRightButtonDown;
			}
		}

		/// <summary>
		/// Raises the <see cref="DockingWindowContainer.StateChanged"/> event.
		/// </summary>
		/// <param name="oldValue">The old value.</param>
		/// <param name="newValue">The new value.</param>
		protected override void OnStateChanged(DockingWindowState oldValue, DockingWindowState newValue) {
			base.OnStateChanged(oldValue, newValue);

			// Coerce the container's ToolWindowTransitionSelector property
			CoerceValue(DockSite.ToolWindowTransitionSelectorProperty);
		}

		#endregion
		#region Private Methods

		private class PreviewState {
			public DockTargetBase Site;
		}

		/// <summary>
		/// Determines whether the mouse is over the title bar.
		/// </summary>
		/// <param name="args">The mouse event that occurred.</param>
		/// <returns><c>true</c> if the mouse is over the title bar; otherwise, <c>false</c>.</returns>
		internal bool IsMouseOverTitleBar(MouseEventArgs args) {
			return Windows.Media.VisualTreeHelperExtended.IsMouseOver(TitleBar, args);
		}

		/// <summary>
		/// Prepares the drag state when the preview starts moving.
		/// </summary>
		/// <param name="sender">The event source.</param>
		/// <param name="e">An <see cref="QuaneniaSoftware.Windows.Controls.Docking.Preview.DockingPreviewEventArgs"/> instance containing event data.</param>
		private void PreviewWindow_EnterMove(object sender, DockingPreviewEventArgs e) {
			var previewWindow = (IPreviewWindow)sender;
			previewState = new PreviewState() {
				Site = DockSite.CreateHostedTarget(this)
			};
			previewWindow.IsActive = false;
		}

		/// <summary>
		/// Updates the drop target while the preview moves.
		/// </summary>
		/// <param name="sender">The event source.</param>
		/// <param name="e">An <see cref="QuaneniaSoftware.Windows.Controls.Docking.Preview.DockingPreviewEventArgs"/> instance containing event data.</param>
		private void PreviewWindow_Moving(object sender, DockingPreviewEventArgs e) {
			var previewWindow = (IPreviewWindow)sender;
			if (!DockingHelper.IsControlKeyDown() || !IsMouseOverTitleBar(e.MouseEventArgs)) {
				var value = DockSite.UpdateDockTarget(this, previewState.Site, e.MouseEventArgs);
				previewWindow.IsActive = (value.GetDirection() == Direction.None);
			}
			else {
				previewWindow.IsActive = false;
				DockSite.ClearDockState();
			}
		}

		/// <summary>
		/// Completes the drop when the preview stops moving.
		/// </summary>
		/// <param name="sender">The event source.</param>
		/// <param name="e">An <see cref="QuaneniaSoftware.Windows.Controls.Docking.Preview.DockingPreviewEventArgs"/> instance containing event data.</param>
		private void PreviewWindow_ExitMove(object sender, DockingPreviewEventArgs e) {
			var previewWindow = (IPreviewWindow)sender;
			var site = DockSite;
			if (!e.Cancel) {
				var selectedWindow = SelectedToolWindow;
				if (!IsMouseOverTitleBar(e.MouseEventArgs)) {
					var value = site.UpdateDockTarget(this, previewState.Site, e.MouseEventArgs);
					var target = value.GetTarget() as IDockTarget;
					if ((value.GetDirection() != default(Direction)) && (target != null)) {
						site.FindDropTarget(this, target, value.GetDirection());
					} else if (CanRaft)
						site.DockWithPlacement(this, true, previewWindow.Location, true);
				}
				site.ActivateWindow(selectedWindow);
			}
			site.ClearPreviews();
			previewState = null;
		}


		/// <summary>
		/// Handles the <see cref="UIElement.MouseLeftButtonDown"/> event of the title bar.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An <see cref="System.Windows.Input.MouseButtonEventArgs"/> that contains the event data.</param>
		private void OnTitleBarLeftButtonDown(object sender, MouseButtonEventArgs e) {
			if (State == DockingWindowState.AutoHide)
				return;

			var site = DockSite;
			if (site != null) {
				if ((e.ClickCount == 1) && CanDrag) {
					var previewWindow = site.CreatePreview(this);
					previewWindow.EnterMove += PreviewWindow_EnterMove;
					previewWindow.Moving += PreviewWindow_Moving;
					previewWindow.ExitMove += PreviewWindow_ExitMove;
					previewWindow.SetupByControl(this, new ToolWindowRaftingDropTarget());
					previewWindow.StartPreview();
				}
				else if (e.ClickCount == 2) {
					if (State == DockingWindowState.Docked) {
						if (CanRaft)
							Undock();
					}
					else {
						if (CanDock)
							Dock();
					}
					site.ActivateWindow(SelectedWindow);
				}
			}
			e.Handled = true;
		}

		/// <summary>
		/// Handles the <see cref="UIElement.MouseRightButtonDown"/> event of the title bar.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An <see cref="System.Windows.Input.MouseButtonEventArgs"/> that contains the event data.</param>
		private void OnTitleBarRightButtonDown(object sender, MouseButtonEventArgs e) {
			if (DockingCommands.OpenOptionsMenu.CanExecute(null, this)) {
				DockingCommands.OpenOptionsMenu.Execute(null, this);
				e.Handled = true;
			}
		}

		#endregion
		#endregion
	}
}
