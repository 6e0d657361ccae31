#define CODE_ANALYSIS

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using QuaneniaSoftware.Products.Docking;
using QuaneniaSoftware.Windows.Controls.Docking.Automation.Peers;
using QuaneniaSoftware.Windows.Controls.Docking.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Docking {
  /// <summary>Represents the base class for a container of docked, floating, and auto-hidden windows.</summary>
  [TemplatePart(Name = "PART_ItemsHost", Type = typeof(Panel))]
  [TemplatePart(Name = "PART_SelectedContentHost", Type = typeof(ContentPresenter))]
  public abstract class DockingWindowContainer : Selector, DockableWindow, IDockTarget, INotifyPropertyChanged {

    /// <summary>Identifies the <see cref="DockingWindowContainer.AllTabsVisible"/> dependency property.</summary>
    public static readonly DependencyProperty AllTabsVisibleProperty;

    /// <summary>Identifies the <see cref="DockingWindowContainer.HasSingleWindow"/> dependency property.</summary>
    public static readonly DependencyProperty HasSingleWindowProperty;

    /// <summary>Identifies the <see cref="DockingWindowContainer.HasWindows"/> dependency property.</summary>
    public static readonly DependencyProperty HasWindowsProperty;

    /// <summary>Identifies the <see cref="DockingWindowContainer.IsTabBarVisible"/> dependency property.</summary>
    public static readonly DependencyProperty IsTabBarVisibleProperty;

    /// <summary>Identifies the <see cref="DockingWindowContainer.SelectedContent"/> dependency property.</summary>
    public static readonly DependencyProperty SelectedContentProperty;

    /// <summary>Identifies the <see cref="DockingWindowContainer.State"/> dependency property.</summary>
    public static readonly DependencyProperty StateProperty;

    // Internal read-only dependency properties
    private static readonly DependencyPropertyKey AllTabsVisiblePropertyKey;
    private static readonly DependencyPropertyKey HasSingleWindowPropertyKey;
    private static readonly DependencyPropertyKey HasWindowsPropertyKey;
    private static readonly DependencyPropertyKey IsTabBarVisiblePropertyKey;
    private static readonly DependencyPropertyKey SelectedContentPropertyKey;
    private static readonly DependencyPropertyKey StatePropertyKey;

    private ContextMenu hoveredContextMenu;
    private int         initializingCount;
    private bool        isInitializing;
    private Panel itemsHost;
    private ContentPresenter selectedContentHost;
    private List<DockingWindow> visualList = new List<DockingWindow>();
    private List<DockItem> trackList = new List<DockItem>();
    private NotifyCollectionChangedEventHandler itemsChangedEvent;
    private PropertyChangedEventHandler propertyChangedEvent;

    #region PublicEvents

    /// <summary>Occurs when the items in the container have changed.</summary>
    [Description("Occurs when the items in the container have changed.")]
    public event NotifyCollectionChangedEventHandler ItemsChanged {
      add { itemsChangedEvent += value; }
      remove { itemsChangedEvent -= value; }
    }

    /// <summary>Occurs when a property is changed.</summary>
    [Description("Occurs when a property is changed.")]
    public event PropertyChangedEventHandler PropertyChanged {
      add { propertyChangedEvent += value; }
      remove { propertyChangedEvent -= value; }
    }

    #endregion

    /// <summary>Initializes the <see cref="DockingWindowContainer"/> class.</summary>
    [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
    static DockingWindowContainer() {
      AllTabsVisiblePropertyKey = DependencyProperty.RegisterReadOnly("AllTabsVisible", typeof(bool), typeof(DockingWindowContainer), new FrameworkPropertyMetadata(true));
      HasSingleWindowPropertyKey = DependencyProperty.RegisterReadOnly("HasSingleWindow", typeof(bool), typeof(DockingWindowContainer), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsMeasure));
      HasWindowsPropertyKey = DependencyProperty.RegisterReadOnly("HasWindows", typeof(bool), typeof(DockingWindowContainer), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsMeasure, OnHasWindowsPropertyChanged));
      IsTabBarVisiblePropertyKey = DependencyProperty.RegisterReadOnly("IsTabBarVisible", typeof(bool), typeof(DockingWindowContainer), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.AffectsMeasure));
      SelectedContentPropertyKey = DependencyProperty.RegisterReadOnly("SelectedContent", typeof(object), typeof(DockingWindowContainer), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsMeasure));
      StatePropertyKey = DependencyProperty.RegisterReadOnly("State", typeof(DockingWindowState), typeof(DockingWindowContainer), new FrameworkPropertyMetadata(DockingWindowState.Docked, OnStatePropertyChanged));

      AllTabsVisibleProperty = DockingWindowContainer.AllTabsVisiblePropertyKey.DependencyProperty;
      HasSingleWindowProperty = DockingWindowContainer.HasSingleWindowPropertyKey.DependencyProperty;
      HasWindowsProperty = DockingWindowContainer.HasWindowsPropertyKey.DependencyProperty;
      IsTabBarVisibleProperty = DockingWindowContainer.IsTabBarVisiblePropertyKey.DependencyProperty;
      SelectedContentProperty = DockingWindowContainer.SelectedContentPropertyKey.DependencyProperty;
      StateProperty = DockingWindowContainer.StatePropertyKey.DependencyProperty;

      Control.IsTabStopProperty.OverrideMetadata(typeof(DockingWindowContainer), new FrameworkPropertyMetadata(false));

      DockingWindow.StateProperty.OverrideMetadata(typeof(DockingWindowContainer), new FrameworkPropertyMetadata(DockingWindowState.Docked, DockingWindowContainer.OnDockingWindowStatePropertyChanged));
      DockSite.ControlSizeProperty.OverrideMetadata(typeof(DockingWindowContainer), new FrameworkPropertyMetadata(DockingWindowContainer.OnControlSizePropertyChanged));

      FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(DockingWindowContainer), new FrameworkPropertyMetadata(typeof(DockingWindowContainer)));

      // Override KeyboardNavigation properties
      KeyboardNavigation.TabNavigationProperty.OverrideMetadata(typeof(DockingWindowContainer), new FrameworkPropertyMetadata(KeyboardNavigationMode.Cycle));
      KeyboardNavigation.ControlTabNavigationProperty.OverrideMetadata(typeof(DockingWindowContainer), new FrameworkPropertyMetadata(KeyboardNavigationMode.Cycle));
      KeyboardNavigation.DirectionalNavigationProperty.OverrideMetadata(typeof(DockingWindowContainer), new FrameworkPropertyMetadata(KeyboardNavigationMode.Cycle));

      // Override Selector properties
      Selector.SelectedValuePathProperty.OverrideMetadata(typeof(DockingWindowContainer), new FrameworkPropertyMetadata(ContentControl.ContentProperty.Name));

      // Override UIElement properties
      UIElement.FocusableProperty.OverrideMetadata(typeof(DockingWindowContainer), new FrameworkPropertyMetadata(true));

      // Handle a close request from the title bar button
      CommandManager.RegisterClassCommandBinding(typeof(DockingWindowContainer), new CommandBinding(DockingCommands.CloseWindow, OnCloseWindowExecuted, OnCloseWindowCanExecute));
      CommandManager.RegisterClassCommandBinding(typeof(DockingWindowContainer), new CommandBinding(DockingCommands.OpenOptionsMenu, OnOpenWindowOptionsMenuExecuted, OnOpenWindowOptionsMenuCanExecute));
    }

    /// <summary>Initializes a new instance of the <see cref="DockingWindowContainer"/> class.</summary>
    protected DockingWindowContainer() {
      this.UniqueId = Guid.NewGuid();
    }

    private bool BindContextMenuToFocusedObject() {

      // Look for a focused context menu
      ContextMenu? focusedContextMenu = Keyboard.FocusedElement as ContextMenu;
      if (focusedContextMenu != null) {
        if (focusedContextMenu.IsOpen) {

          // Keep a reference to the context menu
          this.hoveredContextMenu = focusedContextMenu;
          focusedContextMenu.Closed += this.OnContextMenuClosed;

          return true;
        }
      }
      return false;
    }

    /// <summary>Gets the dock host.</summary>
    /// <value>The dock host.</value>
    internal DockHost? DockHost => this.GetValue(DockHost.DockHostProperty) as DockHost;

    internal bool TryFocusWindow(bool focusContent) {

      // Only continue if the container has focus or focusing the content is requested
      if ((this.IsKeyboardFocusWithin) || (focusContent)) {

        // Focus the selected window
        bool focused = false;
        if (this.SelectedWindow != null) {
          this.UpdateLayout();
          focused = this.SelectedWindow.TryFocusContent();
        }
        if (!focused) {
          this.Focus();
        }
      }

      // Return that the container has focus
      return this.IsKeyboardFocusWithin;
    }

    internal Rect[] GetItemLayoutSlots() {

      // Return the host's layout slots when it provides them
      IChildLayoutSlots? layoutSlots = this.itemsHost as IChildLayoutSlots;
      if (layoutSlots != null) return layoutSlots.GetLayoutSlots();

      // Otherwise, default to retrieving the rect from each container
      return GetRects(this.Items);
    }

    internal object? FindWindowByUniqueId(Guid uniqueId) {
      foreach (object item in this.Items) {
        if (item is DockableWindow) {
          if (DockSite.GetUniqueId(item as DependencyObject) == uniqueId) {
            return item;
          }
        }
      }
      return null;
    }

    private static Rect[] GetRects(IList items) {
      Rect[] rectArray = new Rect[items.Count];
      for (int index = 0; index < items.Count; index++) {
        FrameworkElement? element = items[index] as FrameworkElement;
        if ((element != null) && (element.IsVisible)) {
          rectArray[index] = LayoutInformation.GetLayoutSlot(element);
        }
        else {
          rectArray[index] = Rect.Empty;
        }
      }
      return rectArray;
    }

    internal ContextMenu? GetWindowContextMenu() {

      // Display the context menu for the window tab descriptor
      DockingWindowContextMenuEventArgs args = new DockingWindowContextMenuEventArgs(this.SelectedWindow, DockSite.WindowContextMenuEvent, this);
      args.ContextMenu = this.SelectedWindow.OptionsMenu;
      if (this.DockSite != null) this.DockSite.OnWindowContextMenu(args, this);
      if ((args.ContextMenu != null) && (args.ContextMenu.Items.Count > 0) && (!args.Cancel)) {
        return args.ContextMenu;
      }
      return null;
    }

    internal void RaisePropertyChanged(string propName) {
      if (propertyChangedEvent != null) propertyChangedEvent(this, new PropertyChangedEventArgs(propName));
    }
    internal bool IsInitializing {
      get { return this.isInitializing; }
      private set { this.isInitializing = value; }
    }

    /// <summary>Gets the <see cref="Panel"/> that is the items host for the control.</summary>
    /// <value>The <see cref="Panel"/> that is the items host for the control.</value>
    internal Panel? ItemsHost => this.itemsHost;

    private void OnContextMenuClosed(object sender, RoutedEventArgs e) {
      ContextMenu contextMenu = (ContextMenu)sender;
      contextMenu.Closed -= this.OnContextMenuClosed;
      this.hoveredContextMenu = null;
      if (this.BindContextMenuToFocusedObject() == false) {
        TitleBarButton.SetIsActive(this, this.IsKeyboardFocusWithin);
      }
    }

    private static void OnCloseWindowCanExecute(object sender, CanExecuteRoutedEventArgs args) {
      DockingWindowContainer win = (DockingWindowContainer)sender;
      args.CanExecute = win.CanClose;
      args.Handled = true;
    }

    private static void OnCloseWindowExecuted(object sender, ExecutedRoutedEventArgs args) {
      DockingWindowContainer win = (DockingWindowContainer)sender;
      DockSite dockSite = win.DockSite;
      if (dockSite != null) {
        if (win.ClosePerContainer) {
          win.Close();
        } else if (win.SelectedWindow != null) {
          win.SelectedWindow.Close();
        }
      }
      args.Handled = true;
    }

    private static void OnControlSizePropertyChanged(DependencyObject object1, DependencyPropertyChangedEventArgs e) {
      DockingWindowContainer win = (DockingWindowContainer)object1;
      win.UpdateDockSizes();
    }

    private void UpdateDockSizes() {
      Size size = DockSite.GetControlSize(this);

      // Check if the container is auto-hidden
      if (DockingWindow.GetState(this) == DockingWindowState.AutoHide) {
        if (this.SelectedWindow != null) {
          DockSite.SetControlSize(this.SelectedWindow, size);
        }
      }
      else {

        // Update the sizes of all child windows
        SplitContainer? splitContainer = this.Parent as SplitContainer;
        foreach (object item in this.Items) {
          DockingWindow? window = item as DockingWindow;
          if (window != null) {
            Size s = DockSite.GetControlSize(window);
            if (splitContainer == null) {
              s = size;
            }
            else if (splitContainer.Orientation == Orientation.Horizontal) {
              s.Width = size.Width;
            }
            else {
              s.Height = size.Height;
            }
            DockSite.SetControlSize(window, s);
          }
        }
      }
    }

    private static void OnDockingWindowStatePropertyChanged(DependencyObject object1, DependencyPropertyChangedEventArgs e) {
      DockingWindowContainer? win = object1 as DockingWindowContainer;
      if (win != null) {
        win.State = (DockingWindowState)e.NewValue;
      }
    }
    private static void OnHasWindowsPropertyChanged(DependencyObject object1, DependencyPropertyChangedEventArgs e) {
      DockingWindowContainer win = (DockingWindowContainer)object1;
      Automation.Peers.DockingWindowContainerAutomationPeer? peer = UIElementAutomationPeer.FromElement(win) as Automation.Peers.DockingWindowContainerAutomationPeer;
      if (peer != null) {
        peer.InvalidatePeer();
      }
    }

    private static void OnOpenWindowOptionsMenuCanExecute(object sender, CanExecuteRoutedEventArgs args) {
      DockingWindowContainer win = (DockingWindowContainer)sender;
      args.CanExecute = (win.SelectedWindow != null) && (win.SelectedWindow.HasOptionsResolved);
      args.Handled = true;
    }

    private static void OnOpenWindowOptionsMenuExecuted(object sender, ExecutedRoutedEventArgs args) {
      DockingWindowContainer win = (DockingWindowContainer)sender;

      // Display the context menu for the window tab descriptor
      ContextMenu? contextMenu = win.GetWindowContextMenu();
      if (contextMenu != null) {
        UIElement? placementTarget = args.Parameter as UIElement;
        if (placementTarget != null) {
          contextMenu.PlacementTarget = placementTarget;
          contextMenu.Placement = PlacementMode.Bottom;
          contextMenu.HorizontalOffset = 0;
          contextMenu.VerticalOffset = 0;
        }
        else {
          contextMenu.PlacementTarget = win;
          contextMenu.Placement = PlacementMode.Relative;
          Point p = Mouse.GetPosition(win);
          contextMenu.HorizontalOffset = p.X;
          contextMenu.VerticalOffset = p.Y;
        }

        contextMenu.IsOpen = true;
      }

      args.Handled = true;
    }

    private static void OnStatePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args) {
      DockingWindowContainer win = (DockingWindowContainer)obj;
      win.OnStateChanged((DockingWindowState)args.OldValue, (DockingWindowState)args.NewValue);
    }

    /// <summary>Gets whether the container should be removed when it has no items.</summary>
    /// <value><c>true</c> if the container should be removed when it has no items; otherwise, <c>false</c>.</value>
    internal bool RemoveOnEmptyContainer => this.Items.IsEmpty;

    /// <summary>Gets or sets the content that is in the designated content area.</summary>
    /// <value>
    /// The content that is in the designated content area or <c>null</c> if no content is specified.
    /// The default is <c>null</c>.
    /// </value>
    internal object? SelectedContent {
      get { return this.GetValue(DockingWindowContainer.SelectedContentProperty); }
      set { this.SetValue(DockingWindowContainer.SelectedContentPropertyKey, value); }
    }

    /// <summary>Gets the <see cref="ContentPresenter"/> that serves as the <see cref="SelectedContent"/> host.</summary>
    /// <value>The <see cref="ContentPresenter"/> that serves as the <see cref="SelectedContent"/> host.</value>
    internal ContentPresenter? SelectedContentHost => this.selectedContentHost;

    /// <summary>Gets or sets the content that is in the designated content area as a <see cref="UIElement"/>.</summary>
    /// <value>The content that is in the designated content area as a <see cref="UIElement"/>.</value>
    internal UIElement? SelectedUIContent {
      get { return this.SelectedContent as UIElement; }
      set { this.SelectedContent = value; }
    }

    internal DockItem[] TrackItems => this.trackList.ToArray();

    internal void SynchronizeSelectedContent() {
      bool focusContainer = this.IsKeyboardFocusWithin;
      object? content = (this.SelectedWindow != null ? this.SelectedWindow.Content : null);
      if (content != this.SelectedContent) {
        DockingHelper.ResetKeyboardFocus(this);
        this.SelectedContent = content;
      }
      if (this.SelectedWindow != null) {
        this.SelectedWindow.BringIntoView();
      }
      this.TryFocusWindow(focusContainer);
    }

    internal void UpdateAllTabsVisible() {
      IChildLayoutSlots? layoutSlots = this.itemsHost as IChildLayoutSlots;
      if (layoutSlots != null) {
        this.itemsHost.UpdateLayout();
        this.AllTabsVisible = layoutSlots.AllChildrenVisible;
      }
      else {
        this.AllTabsVisible = true;
      }
    }

    internal DockingWindow[] VisualItems => visualList.ToArray();

    #region Public Properties

    /// <summary>Gets whether all tabs are visible.</summary>
    /// <value><c>true</c> if all tabs are visible; otherwise, <c>false</c>.</value>
    public bool AllTabsVisible {
      get { return (bool)this.GetValue(DockingWindowContainer.AllTabsVisibleProperty); }
      private set { this.SetValue(DockingWindowContainer.AllTabsVisiblePropertyKey, value); }
    }

    /// <summary>Arranges the content and stores the resulting control size.</summary>
    /// <param name="finalSize">The final area to use for arranging.</param>
    /// <returns>The actual size used.</returns>
    protected override Size ArrangeOverride(Size finalSize) {

      // Check if the container is auto-hidden
      if (DockingWindow.GetState(this) == DockingWindowState.AutoHide) {
        Dock dock = AutoHideHost.GetAutoHideHost(this).GetDock(this);
        Size s = DockSite.GetControlSize(this);
        if ((dock == Dock.Left) || (dock == Dock.Right)) {
          s.Width = finalSize.Width;
        }
        else {
          s.Height = finalSize.Height;
        }
        DockSite.SetControlSize(this, s);
      }
      else {
        DockSite.SetControlSize(this, finalSize);
      }
      Size returnValue = base.ArrangeOverride(finalSize);
      this.UpdateAllTabsVisible();
      return returnValue;
    }

    /// <summary>Signals the object that initialization is starting.</summary>
    public override void BeginInit() {
      initializingCount++;
      if (initializingCount == 1) {
        this.IsInitializing = true;
        base.BeginInit();
      }
    }

    /// <summary>Gets whether all child windows can be attached.</summary>
    /// <value><c>true</c> if all child windows can be attached; otherwise <c>false</c>.</value>
    public bool CanAttach {
      get {
        bool returnValue = (visualList.Count > 0);
        foreach (DockingWindow window in visualList) {
          returnValue &= window.CanAttachResolved;
        }
        return returnValue;
      }
    }

    /// <summary>Gets a value indicating whether the container can be closed.</summary>
    /// <value><c>true</c> if the container can be closed; otherwise <c>false</c>.</value>
    public bool CanClose {
      get {
        bool returnValue = false;
        if (ClosePerContainer) {
          returnValue = (visualList.Count > 0);
          foreach (DockingWindow window in visualList) {
            returnValue &= window.CanCloseResolved;
          }
        } else if (this.SelectedWindow == null) {
          returnValue = false;
        } else {
          returnValue = this.SelectedWindow.CanCloseResolved;
        }
        return returnValue;
      }
    }

    /// <summary>Requests the container be closed and removed from the docking site.</summary>
    /// <returns><c>true</c> if the request was successful; otherwise, <c>false</c>.</returns>
    public bool Close() {
      if (this.DockSite != null) return this.DockSite.CloseContainerWindows(this, DockingWindowCloseReason.Other, false);
      return false;
    }

    /// <summary>Gets whether the whole container is closed rather than only the selected window.</summary>
    /// <value><c>true</c> if the whole container is closed; otherwise <c>false</c>.</value>
    protected virtual bool ClosePerContainer {
      get {
        DockSite? dockSite = this.DockSite;
        return (dockSite != null ? dockSite.ClosePerContainer : false);
      }
    }

    /// <summary>Gets a reference to the docking site that owns the container.</summary>
    /// <value>Reference to the docking site that owns the container.</value>
    public DockSite? DockSite => DockSite.GetDockSite(this);

    /// <summary>Signals the object that initialization is complete.</summary>
    public override void EndInit() {
      initializingCount = Math.Max(0, initializingCount - 1);
      if (initializingCount == 0) {
        base.EndInit();
        this.IsInitializing = false;
      }
    }

    /// <summary>Forces keyboard focus to the selected child window, if one exists.</summary>
    /// <returns><c>true</c> if focus was successful; otherwise, <c>false</c>.</returns>
    public bool FocusSelectedWindow() => this.TryFocusWindow(true);

    /// <summary>Creates or identifies the element that is used to display the specified item.</summary>
    /// <returns>The element that is used to display the specified item.</returns>
    protected override DependencyObject GetContainerForItemOverride() => new DockingWindow(true);

    /// <summary>Gets whether the container contains only one child window.</summary>
    /// <value><c>true</c> if the container contains only one child window; otherwise <c>false</c>.</value>
    public bool HasSingleWindow {
      get { return (bool)this.GetValue(DockingWindowContainer.HasSingleWindowProperty); }
      private set { this.SetValue(DockingWindowContainer.HasSingleWindowPropertyKey, value); }
    }

    /// <summary>Gets whether the container contains child windows.</summary>
    /// <value><c>true</c> if the container contains child windows; otherwise <c>false</c>.</value>
    public bool HasWindows {
      get { return (bool)this.GetValue(DockingWindowContainer.HasWindowsProperty); }
      private set { this.SetValue(DockingWindowContainer.HasWindowsPropertyKey, value); }
    }

    /// <summary>Returns a value that indicates whether the specified object is an item within its own container.</summary>
    /// <returns>
    /// <c>true</c> if the item is (or is eligible to be) its own container; otherwise, <c>false</c>.
    /// </returns>
    /// <param name="item">The object to check.</param>
    protected override bool IsItemItsOwnContainerOverride(object item) => item is DockingWindow;

    /// <summary>Gets whether the docking tab well is visible.</summary>
    /// <value><c>true</c> if the docking tab well is visible; otherwise <c>false</c>.</value>
    public bool IsTabBarVisible {
      get { return (bool)this.GetValue(DockingWindowContainer.IsTabBarVisibleProperty); }
      internal set { this.SetValue(DockingWindowContainer.IsTabBarVisiblePropertyKey, value); }
    }

    public override void OnApplyTemplate() {
      base.OnApplyTemplate();

      this.itemsHost = this.GetTemplateChild("PART_ItemsHost") as Panel;
      this.selectedContentHost = this.GetTemplateChild("PART_SelectedContentHost") as ContentPresenter;
    }

    /// <summary>Returns class-specific <see cref="AutomationPeer"/> subclass to return in the call to <see cref="UIElement.OnCreateAutomationPeer"/>.</summary>
    /// <returns>A class-specific <see cref="AutomationPeer"/> subclass to return in the call to <see cref="UIElement.OnCreateAutomationPeer"/>.</returns>
    protected override AutomationPeer OnCreateAutomationPeer() => new DockingWindowContainerAutomationPeer(this);

    protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e) {
      base.OnItemsChanged(e);

      // Clear out the visual items
      visualList.Clear();
      trackList.Clear();

      // Sort the items into windows and other dock items
      foreach (object item in this.Items) {
        DockingWindow? window = item as DockingWindow;
        if (window != null) visualList.Add(window);
        else {
          DockItem? dockItem = item as DockItem;
          if (dockItem == null) {
            throw new ArgumentException(SR.GetString(SRName.ExceptionOnlyChildrenDockingWindows, item.GetType()));
          }
          trackList.Add(dockItem);
        }
      }

      // Check if there is a default selected item
      if (visualList.Count == 0) {
        SelectedItem = null;
      }
      else if (SelectedItem == null) {
        SelectedItem = visualList[0];
      }

      // Update properties based on number of visual children
      this.HasSingleWindow = (visualList.Count == 1);
      this.UpdateDockSizes();
      this.RaisePropertyChanged("AllChildrenVisible");
      this.RaisePropertyChanged("NotAllChildrenVisible");
      this.UpdateAllTabsVisible();
      this.HasWindows = (visualList.Count > 0);

      if (itemsChangedEvent != null) itemsChangedEvent(this, e);
    }

    /// <summary>Called when the <see cref="UIElement.IsKeyboardFocusWithin"/> property changes.</summary>
    /// <param name="e">Event arguments for the routed event that is raised by the <see cref="UIElement.IsKeyboardFocusWithinChanged"/> event.</param>
    protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e) {
      base.OnIsKeyboardFocusWithinChanged(e);
      if (this.IsKeyboardFocusWithin) {

        // Bind a link between the next focused context menu and the container
        if (this.BindContextMenuToFocusedObject()) return;
      }

      // Update related properties
      TitleBarButton.SetIsActive(this, this.IsKeyboardFocusWithin);

    }

    protected override void OnPreviewGotKeyboardFocus(KeyboardFocusChangedEventArgs e) {

      // Remember the newly focused element of the selected window
      if ((this.SelectedWindow != null) && (this.SelectedUIContent != null)) {
        DockingWindowContainer? container = QuaneniaSoftware.Windows.Media.VisualTreeHelperExtended.GetCurrentOrAncestor(e.NewFocus as DependencyObject, typeof(DockingWindowContainer)) as DockingWindowContainer;
        bool isSelectedContent = (e.NewFocus is System.Windows.Media.Visual) && this.SelectedUIContent.IsAncestorOf((System.Windows.Media.Visual)e.NewFocus);
        if ((container == this) && (isSelectedContent) && !(e.NewFocus is DockingWindow) && !(e.NewFocus is DockingWindowContainer)) {
          this.SelectedWindow.FocusedElement = e.NewFocus;
        }
      }

      // Call the base method
      base.OnPreviewGotKeyboardFocus(e);
    }

    protected override void OnPreviewMouseDown(MouseButtonEventArgs e) {

      // Call the base method
      base.OnPreviewMouseDown(e);

      // Ensure another element is not forcing focus this way
      if (this.IsKeyboardFocusWithin == false) {
        this.TryFocusWindow(true);
      }
    }



    /// <summary>Raises the <see cref="Selector.SelectionChanged"/> routed event.</summary>
    /// <param name="e">Event arguments for the routed event that is raised by the <see cref="Selector.SelectionChanged"/> event.</param>
    protected override void OnSelectionChanged(SelectionChangedEventArgs e) {
      base.OnSelectionChanged(e);
      this.SynchronizeSelectedContent();
    }

    protected virtual void OnStateChanged(DockingWindowState oldValue, DockingWindowState newValue) {
    }

    /// <summary>Prepares the specified element to display the specified item.</summary>
    /// <param name="element">The element that's used to display the specified item.</param>
    /// <param name="item">The item to display.</param>
    protected override void PrepareContainerForItemOverride(DependencyObject element, object item) {

      // All items are their own containers
      if (item is DockingWindow) {
        ((DockingWindow)element).Visibility = Visibility.Visible;
      }
      base.PrepareContainerForItemOverride(element, item);
    }

    /// <summary>Gets the docking window that is considered the selected window.</summary>
    /// <value>The <see cref="QuaneniaSoftware.Windows.Controls.Docking.DockingWindow"/> that is considered the selected window.</value>
    public DockingWindow? SelectedWindow {
      get { return this.SelectedItem as DockingWindow; }
      private set { this.SelectedItem = value; }
    }

    /// <summary>Forces keyboard focus to the next child window, if one exists.</summary>
    /// <returns>The currently selected window or <c>null</c> if no window is selected.</returns>
    public DockingWindow? SelectNextWindow() {
      int newIndex = this.SelectedIndex + 1;
      while (true) {
        if (newIndex >= this.Items.Count) return null;
        if (this.Items[newIndex] is DockingWindow) break;
        newIndex++;
      }
      this.SelectedItem = this.Items[newIndex];
      return this.SelectedWindow;
    }

    /// <summary>Forces keyboard focus to the previous child window, if one exists.</summary>
    /// <returns>The currently selected window or <c>null</c> if no window is selected.</returns>
    public DockingWindow? SelectPreviousWindow() {
      int newIndex = this.SelectedIndex - 1;
      while (true) {
        if (newIndex < 0) return null;
        if (this.Items[newIndex] is DockingWindow) break;
        newIndex--;
      }
      this.SelectedItem = this.Items[newIndex];
      return this.SelectedWindow;
    }

    /// <summary>Gets the docked state of the container.</summary>
    /// <value>The docked state of the container.</value>
    public DockingWindowState State {
      get { return (DockingWindowState)this.GetValue(DockingWindowContainer.StateProperty); }
      private set { this.SetValue(DockingWindowContainer.StatePropertyKey, value); }
    }

    /// <summary>Gets the title of the selected child window.</summary>
    /// <value>The title of the selected child window.</value>
    public string Title {
      get {
        if (this.SelectedWindow == null) return string.Empty;
        return this.SelectedWindow.Title ?? string.Empty;
      }
    }

    /// <summary>Returns a <see cref="string"/> that represents this instance.</summary>
    /// <returns>A <see cref="string"/> that represents this instance.</returns>
    public override string ToString() => string.Format(CultureInfo.CurrentCulture, "{0}: {1}, {2}", this.GetType(), this.Title, this.UniqueId);

    /// <summary>Gets the unique ID of the container.</summary>
    /// <value>The <see cref="System.Guid"/> value that is the unique ID of the container.</value>
    public Guid UniqueId {
      get { return (Guid)this.GetValue(DockSite.UniqueIdProperty); }
      internal set { this.SetValue(DockSite.DockSiteKey, value); }
    }

    #endregion

  }
}
