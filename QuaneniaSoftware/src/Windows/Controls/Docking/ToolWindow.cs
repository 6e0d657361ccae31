using QuaneniaSoftware.Windows.Controls;
using QuaneniaSoftware.Windows.Controls.Docking;
using QuaneniaSoftware.Windows.Controls.Docking.Preview;
using QuaneniaSoftware.Windows.Media;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

#nullable disable
namespace QuaneniaSoftware.Windows.Controls.Docking
{
    /// <summary>Represents a tool window within a dock site that can be docked, auto-hidden, floated, or shown as a document.</summary>
    /// <remarks>
    /// <para>
    /// Tool windows may prohibit auto-hiding, becoming a document, or floating by setting the corresponding property
    /// (<see cref="P:QuaneniaSoftware.Windows.Controls.Docking.ToolWindow.CanAutoHide" />,
    /// <see cref="P:QuaneniaSoftware.Windows.Controls.Docking.ToolWindow.CanBecomeDocument" />, or
    /// <see cref="P:QuaneniaSoftware.Windows.Controls.Docking.ToolWindow.CanRaft" />) to <b>False</b>.  When the property
    /// is <b>Null</b>, the value of the corresponding <see cref="T:QuaneniaSoftware.Windows.Controls.Docking.DockSite" /> property
    /// (<see cref="P:QuaneniaSoftware.Windows.Controls.Docking.DockSite.CanToolWindowsAutoHide" />,
    /// <see cref="P:QuaneniaSoftware.Windows.Controls.Docking.DockSite.CanToolWindowsBecomeDocuments" />, or
    /// <see cref="P:QuaneniaSoftware.Windows.Controls.Docking.DockSite.CanToolWindowsRaft" />) is inherited.
    /// </para>
    /// <para>
    /// When <see cref="P:QuaneniaSoftware.Windows.Controls.Docking.ToolWindow.HasTitleBar" /> is <b>Null</b>, the
    /// <b>ToolWindow</b>
    /// inherits its title bar setting from the <see cref="P:QuaneniaSoftware.Windows.Controls.Docking.DockSite.ToolWindowsHaveTitleBars" /> property.
    /// </para>
    /// </remarks>
    /// <seealso cref="P:QuaneniaSoftware.Windows.Controls.Docking.DockSite.Workspace" />
    /// <seealso cref="P:QuaneniaSoftware.Windows.Controls.Docking.DockSite.ToolWindows" />
    public class ToolWindow : DockingWindow, IDockTarget
    {
        private static readonly DependencyPropertyKey CanAutoHidePropertyKey;
        private static readonly DependencyPropertyKey CanBecomeDocumentPropertyKey;
        private static readonly DependencyPropertyKey CanRaftPropertyKey;
        private static readonly DependencyPropertyKey HasTitleBarPropertyKey;

        /// <summary>
        /// Identifies the <see cref="P:QuaneniaSoftware.Windows.Controls.Docking.ToolWindow.CanAutoHide" /> dependency property.
        /// </summary>
        /// <value>The field's identifier.</value>
        public static readonly DependencyProperty CanAutoHideProperty;

        /// <summary>
        /// Identifies the <see cref="P:QuaneniaSoftware.Windows.Controls.Docking.ToolWindow.CanAutoHideResolved" /> dependency property.
        /// </summary>
        /// <value>The field's identifier.</value>
        public static readonly DependencyProperty CanAutoHideResolvedProperty;

        /// <summary>
        /// Identifies the <see cref="P:QuaneniaSoftware.Windows.Controls.Docking.ToolWindow.CanBecomeDocument" /> dependency property.
        /// </summary>
        /// <value>The field's identifier.</value>
        public static readonly DependencyProperty CanBecomeDocumentProperty;

        /// <summary>
        /// Identifies the <see cref="P:QuaneniaSoftware.Windows.Controls.Docking.ToolWindow.CanBecomeDocumentResolved" /> dependency property.
        /// </summary>
        /// <value>The field's identifier.</value>
        public static readonly DependencyProperty CanBecomeDocumentResolvedProperty;

        /// <summary>
        /// Identifies the <see cref="P:QuaneniaSoftware.Windows.Controls.Docking.ToolWindow.CanRaft" /> dependency property.
        /// </summary>
        /// <value>The field's identifier.</value>
        public static readonly DependencyProperty CanRaftProperty;

        /// <summary>
        /// Identifies the <see cref="P:QuaneniaSoftware.Windows.Controls.Docking.ToolWindow.CanRaftResolved" /> dependency property.
        /// </summary>
        /// <value>The field's identifier.</value>
        public static readonly DependencyProperty CanRaftResolvedProperty;

        /// <summary>
        /// Identifies the <see cref="P:QuaneniaSoftware.Windows.Controls.Docking.ToolWindow.DefaultDock" /> dependency property.
        /// </summary>
        /// <value>The field's identifier.</value>
        internal static readonly DependencyProperty DefaultDockProperty;

        /// <summary>
        /// Identifies the <see cref="P:QuaneniaSoftware.Windows.Controls.Docking.ToolWindow.HasTitleBar" /> dependency property.
        /// </summary>
        /// <value>The field's identifier.</value>
        public static readonly DependencyProperty HasTitleBarProperty;

        /// <summary>
        /// Identifies the <see cref="P:QuaneniaSoftware.Windows.Controls.Docking.ToolWindow.HasTitleBarResolved" /> dependency property.
        /// </summary>
        /// <value>The field's identifier.</value>
        public static readonly DependencyProperty HasTitleBarResolvedProperty;

        /// <summary>
        /// Identifies the <see cref="P:QuaneniaSoftware.Windows.Controls.Docking.ToolWindow.IsTitleTruncated" /> dependency property.
        /// </summary>
        /// <value>The field's identifier.</value>
        public static readonly DependencyProperty IsTitleTruncatedProperty;

        /// <summary>
        /// Identifies the <see cref="P:QuaneniaSoftware.Windows.Controls.Docking.ToolWindow.RaftingLocation" /> dependency property.
        /// </summary>
        /// <value>The field's identifier.</value>
        public static readonly DependencyProperty RaftingLocationProperty;

        /// <summary>
        /// Initializes static members of the <see cref="ToolWindow" /> class.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static ToolWindow()
        {
            ToolWindow.CanAutoHidePropertyKey = DependencyProperty.RegisterReadOnly(nameof(CanAutoHideResolved), typeof(bool), typeof(ToolWindow), (PropertyMetadata)new FrameworkPropertyMetadata((object)true));
            ToolWindow.CanBecomeDocumentPropertyKey = DependencyProperty.RegisterReadOnly(nameof(CanBecomeDocumentResolved), typeof(bool), typeof(ToolWindow), (PropertyMetadata)new FrameworkPropertyMetadata((object)true));
            ToolWindow.CanRaftPropertyKey = DependencyProperty.RegisterReadOnly(nameof(CanRaftResolved), typeof(bool), typeof(ToolWindow), (PropertyMetadata)new FrameworkPropertyMetadata((object)true));
            ToolWindow.HasTitleBarPropertyKey = DependencyProperty.RegisterReadOnly(nameof(HasTitleBarResolved), typeof(bool), typeof(ToolWindow), (PropertyMetadata)new FrameworkPropertyMetadata((object)true));
            ToolWindow.CanAutoHideProperty = DependencyProperty.Register(nameof(CanAutoHide), typeof(bool?), typeof(ToolWindow), (PropertyMetadata)new FrameworkPropertyMetadata((object)null, new PropertyChangedCallback(ToolWindow.OnCanAutoHidePropertyChanged)));
            ToolWindow.CanAutoHideResolvedProperty = ToolWindow.CanAutoHidePropertyKey.DependencyProperty;
            ToolWindow.CanBecomeDocumentProperty = DependencyProperty.Register(nameof(CanBecomeDocument), typeof(bool?), typeof(ToolWindow), (PropertyMetadata)new FrameworkPropertyMetadata((object)null, new PropertyChangedCallback(ToolWindow.OnCanBecomeDocumentPropertyChanged)));
            ToolWindow.CanBecomeDocumentResolvedProperty = ToolWindow.CanBecomeDocumentPropertyKey.DependencyProperty;
            ToolWindow.CanRaftProperty = DependencyProperty.Register(nameof(CanRaft), typeof(bool?), typeof(ToolWindow), (PropertyMetadata)new FrameworkPropertyMetadata((object)null, new PropertyChangedCallback(ToolWindow.OnCanRaftPropertyChanged)));
            ToolWindow.CanRaftResolvedProperty = ToolWindow.CanRaftPropertyKey.DependencyProperty;
            ToolWindow.DefaultDockProperty = DependencyProperty.Register(nameof(DefaultDock), typeof(Dock), typeof(ToolWindow), (PropertyMetadata)new FrameworkPropertyMetadata((object)System.Windows.Controls.Dock.Right));
            ToolWindow.HasTitleBarProperty = DependencyProperty.Register(nameof(HasTitleBar), typeof(bool?), typeof(ToolWindow), (PropertyMetadata)new FrameworkPropertyMetadata((object)null, new PropertyChangedCallback(ToolWindow.OnHasTitleBarPropertyChanged)));
            ToolWindow.HasTitleBarResolvedProperty = ToolWindow.HasTitleBarPropertyKey.DependencyProperty;
            ToolWindow.IsTitleTruncatedProperty = DependencyProperty.Register(nameof(IsTitleTruncated), typeof(bool), typeof(ToolWindow), (PropertyMetadata)new FrameworkPropertyMetadata((object)false));
            ToolWindow.RaftingLocationProperty = DependencyProperty.Register(nameof(RaftingLocation), typeof(Point?), typeof(ToolWindow), (PropertyMetadata)new FrameworkPropertyMetadata((PropertyChangedCallback)null));
            DockSite.CanToolWindowsAutoHideProperty.OverrideMetadata(typeof(ToolWindow), (PropertyMetadata)new FrameworkPropertyMetadata((object)true, new PropertyChangedCallback(ToolWindow.OnCanAutoHidePropertyChanged)));
            DockSite.CanToolWindowsBecomeDocumentsProperty.OverrideMetadata(typeof(ToolWindow), (PropertyMetadata)new FrameworkPropertyMetadata((object)true, new PropertyChangedCallback(ToolWindow.OnCanBecomeDocumentPropertyChanged)));
            DockSite.CanToolWindowsRaftProperty.OverrideMetadata(typeof(ToolWindow), (PropertyMetadata)new FrameworkPropertyMetadata((object)true, new PropertyChangedCallback(ToolWindow.OnCanRaftPropertyChanged)));
            DockSite.ToolWindowsHaveOptionsProperty.OverrideMetadata(typeof(ToolWindow), (PropertyMetadata)new FrameworkPropertyMetadata((object)true, new PropertyChangedCallback(DockingWindow.OnHasOptionsPropertyChanged)));
            DockSite.ToolWindowsHaveTitleBarsProperty.OverrideMetadata(typeof(ToolWindow), (PropertyMetadata)new FrameworkPropertyMetadata((object)true, new PropertyChangedCallback(ToolWindow.OnHasTitleBarPropertyChanged)));
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ToolWindow), (PropertyMetadata)new FrameworkPropertyMetadata((object)typeof(ToolWindow)));
            ToolWindowContainer.InheritableFlagProperty.OverrideMetadata(typeof(ToolWindow), (PropertyMetadata)new FrameworkPropertyMetadata((object)true, new PropertyChangedCallback(ToolWindow.OnInheritableFlagChanged)));
            CommandManager.RegisterClassCommandBinding(typeof(ToolWindow), new CommandBinding((ICommand)DockingCommands.MakeDockable, new ExecutedRoutedEventHandler(ToolWindow.OnMakeDockableExecuted), new CanExecuteRoutedEventHandler(ToolWindow.OnMakeDockableCanExecute)));
            CommandManager.RegisterClassCommandBinding(typeof(ToolWindow), new CommandBinding((ICommand)DockingCommands.MakeDocument, new ExecutedRoutedEventHandler(ToolWindow.OnMakeDocumentExecuted), new CanExecuteRoutedEventHandler(ToolWindow.OnMakeDocumentCanExecute)));
            CommandManager.RegisterClassCommandBinding(typeof(ToolWindow), new CommandBinding((ICommand)DockingCommands.MakeFloating, new ExecutedRoutedEventHandler(ToolWindow.OnMakeFloatingExecuted), new CanExecuteRoutedEventHandler(ToolWindow.OnMakeFloatingCanExecute)));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:QuaneniaSoftware.Windows.Controls.Docking.ToolWindow" /> class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ToolWindow()
          : this((DockSite)null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:QuaneniaSoftware.Windows.Controls.Docking.ToolWindow" /> class.
        /// </summary>
        /// <param name="dockSite">The dock site that will contain the tool window.</param>
        public ToolWindow(DockSite dockSite)
          : this(dockSite, (string)null, (string)null, (ImageSource)null, (object)null)
        {
        }

        /// <summary>Initializes a new instance of the
        /// <see
        ///  cref="T:QuaneniaSoftware.Windows.Controls.Docking.ToolWindow" />
        /// class.</summary>
        /// <param name="dockSite">The dock site that will contain the tool window.</param>
        /// <param name="name">The name of the tool window.</param>
        /// <param name="title">The title of the tool window.</param>
        /// <param name="imageSource">The icon of the tool window as an <see cref="T:System.Windows.Media.ImageSource" />.</param>
        /// <param name="content">The content of the tool window.</param>
        public ToolWindow(DockSite dockSite, string name, string title, ImageSource imageSource, object content)
          : this(false)
        {
            if (name != null)
                this.Name = name;
            if (title != null)
                this.Title = title;
            if (imageSource != null)
                this.ImageSource = imageSource;
            if (content != null)
                this.Content = content;
            if (dockSite == null)
                return;
            ((Collection<ToolWindow>)dockSite.ToolWindows).Add(this);
        }

        internal ToolWindow(bool dummy)
          : base(dummy)
        {
        }

        private static void OnMakeDockableCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            ToolWindow toolWindow = (ToolWindow)sender;
            switch (toolWindow.State)
            {
                default:
                    e.CanExecute = true;
                    break;
                case DockingWindowState.Floating:
                    e.CanExecute = toolWindow.CanRaftResolved;
                    break;
                case DockingWindowState.Document:
                case DockingWindowState.AutoHide:
                    e.CanExecute = toolWindow.CanDockLeftResolved || toolWindow.CanDockTopResolved || toolWindow.CanDockRightResolved || toolWindow.CanDockBottomResolved;
                    break;
            }
        }

        private static void OnMakeDockableExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            ToolWindow toolWindow = (ToolWindow)sender;
            switch (toolWindow.State)
            {
                case DockingWindowState.Document:
                case DockingWindowState.AutoHide:
                    toolWindow.Dock();
                    toolWindow.Activate(true);
                    break;
                case DockingWindowState.Floating:
                    toolWindow.Undock();
                    toolWindow.Activate(true);
                    break;
            }
        }

        private static void OnMakeDocumentCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            ToolWindow toolWindow = (ToolWindow)sender;
            e.CanExecute = toolWindow.CanBecomeDocumentResolved;
        }

        private static void OnMakeDocumentExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            ToolWindow toolWindow = (ToolWindow)sender;
            switch (toolWindow.State)
            {
                case DockingWindowState.Docked:
                case DockingWindowState.Undocked:
                case DockingWindowState.Floating:
                case DockingWindowState.AutoHide:
                    toolWindow.MoveToMdi();
                    toolWindow.Activate(true);
                    break;
            }
        }

        private static void OnMakeFloatingCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            ToolWindow toolWindow = (ToolWindow)sender;
            e.CanExecute = toolWindow.CanRaftResolved;
        }

        private static void OnMakeFloatingExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            ToolWindow toolWindow = (ToolWindow)sender;
            switch (toolWindow.State)
            {
                case DockingWindowState.Docked:
                case DockingWindowState.Undocked:
                case DockingWindowState.Document:
                case DockingWindowState.AutoHide:
                    toolWindow.Float();
                    toolWindow.Activate(true);
                    break;
            }
        }

        private void PreviewWindow_EnterMove(object sender, DockingPreviewEventArgs e)
        {
            IPreviewWindow previewWindow = (IPreviewWindow)sender;
            this.OnPreviewEnterMove((object)previewWindow, e);
            this.Context.StartTargetInfo = DockSite.CreateHostedTarget((DependencyObject)this);
        }

        private void PreviewWindow_Moving(object sender, DockingPreviewEventArgs e)
        {
            IPreviewWindow previewWindow = (IPreviewWindow)sender;
            if (DockingHelper.IsControlKeyDown() || !VisualTreeHelperExtended.IsMouseOver((DependencyObject)this.Context.CursorWindow, e.MouseEventArgs))
            {
                DropResult dropResult = this.DockSite.UpdateDockTarget((DependencyObject)this, this.Context.StartTargetInfo, e.MouseEventArgs);
                previewWindow.IsActive = dropResult.GetDirection() == Direction.None;
            }
            else
                this.OnPreviewMoving((object)previewWindow, e);
        }

        private void PreviewWindow_ExitMove(object sender, DockingPreviewEventArgs e)
        {
            IPreviewWindow previewWindow = (IPreviewWindow)sender;
            if (!e.Cancel && !VisualTreeHelperExtended.IsMouseOver((DependencyObject)this.Context.CursorWindow, e.MouseEventArgs))
            {
                DockSite.MoveWindowToIndex((DockingWindow)this, this.Context.OriginalIndex);
                DropResult dropResult = this.DockSite.UpdateDockTarget((DependencyObject)this, this.Context.StartTargetInfo, e.MouseEventArgs);
                IDockTarget target = dropResult.GetTarget() as IDockTarget;
                if (dropResult.GetDirection() != Direction.None && target != null)
                    this.DockSite.FindDropTarget((DependencyObject)this, target, dropResult.GetDirection());
                else if (this.CanRaftResolved)
                    this.DockSite.DockWithPlacement((DependencyObject)this, true, new Point?(previewWindow.Location), true);
            }
            this.OnPreviewExitMove((object)previewWindow, e);
        }

        /// <summary>Gets or sets the default dock edge of the tool window.</summary>
        /// <value>A <see cref="T:System.Windows.Controls.Dock" /> value.</value>
        internal Dock DefaultDock
        {
            get => (Dock)this.GetValue(ToolWindow.DefaultDockProperty);
            set => this.SetValue(ToolWindow.DefaultDockProperty, (object)value);
        }

        private static void OnCanAutoHidePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => ((ToolWindow)d).UpdateCanAutoHideResolved();

        private static void OnCanBecomeDocumentPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => ((ToolWindow)d).UpdateCanBecomeDocumentResolved();

        private static void OnCanRaftPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => ((ToolWindow)d).UpdateCanRaftResolved();

        private static void OnInheritableFlagChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => ((ToolWindow)d).UpdateHasTitleBarResolved();

        private static void OnHasTitleBarPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => ((ToolWindow)d).UpdateHasTitleBarResolved();

        private void UpdateCanAutoHideResolved()
        {
            DockingWindowState state = this.State;
            if (state == DockingWindowState.Docked || state == DockingWindowState.AutoHide)
            {
                bool? canAutoHide = this.CanAutoHide;
                if (canAutoHide.HasValue)
                {
                    this.CanAutoHideResolved = this.CanAutoHide.Value;
                    return;
                }
                DockSite dockSite = this.DockSite;
                if (dockSite != null)
                    this.CanAutoHideResolved = dockSite.CanToolWindowsAutoHide;
                else
                    this.CanAutoHideResolved = true;
            }
            else
                this.CanAutoHideResolved = false;
        }

        private void UpdateCanBecomeDocumentResolved()
        {
            DockSite dockSite = this.DockSite;
            if (this.CanBecomeDocument.HasValue)
                this.CanBecomeDocumentResolved = this.CanBecomeDocument.Value;
            else if (dockSite != null)
                this.CanBecomeDocumentResolved = dockSite.CanToolWindowsBecomeDocuments;
            else
                this.CanBecomeDocumentResolved = true;
        }

        private void UpdateCanRaftResolved()
        {
            DockSite dockSite = this.DockSite;
            if (this.CanRaft.HasValue)
                this.CanRaftResolved = this.CanRaft.Value;
            else if (dockSite != null)
                this.CanRaftResolved = dockSite.CanToolWindowsRaft;
            else
                this.CanRaftResolved = true;
        }

        private void UpdateHasTitleBarResolved()
        {
            DockSite dockSite = this.DockSite;
            if (!ToolWindowContainer.GetInheritableFlag((DependencyObject)this))
                this.HasTitleBarResolved = false;
            else if (this.HasTitleBar.HasValue)
                this.HasTitleBarResolved = this.HasTitleBar.Value;
            else if (dockSite != null)
                this.HasTitleBarResolved = dockSite.ToolWindowsHaveTitleBars;
            else
                this.HasTitleBarResolved = true;
        }

        /// <summary>
        /// Automatically hides the tool window.
        /// </summary>
        public void AutoHide()
        {
            DockSite dockSite = this.DockSite;
            if (dockSite == null)
                return;
            dockSite.DockElement((DependencyObject)this);
        }

        /// <summary>
        /// Automatically hides the tool window into the specified <see cref="T:System.Windows.Controls.Dock" /> edge.
        /// </summary>
        /// <param name="dock">The dock edge to which the tool window should autohide.</param>
        public void AutoHide(Dock dock)
        {
            DockSite dockSite = this.DockSite;
            if (dockSite == null)
                return;
            dockSite.InsertDockedElement((DependencyObject)this, dock);
        }

        /// <summary>Gets or sets whether the tool window may auto-hide.</summary>
        /// <value>
        /// <b>True</b>
        /// if the tool window may auto-hide; otherwise,
        /// <b>False</b>
        /// .
        /// </value>
        /// <remarks>
        /// When <b>Null</b>
        /// , the auto-hide permission is inherited from the
        /// <see cref="P:QuaneniaSoftware.Windows.Controls.Docking.DockSite.CanToolWindowsAutoHide" />
        /// property.
        /// </remarks>
        public bool? CanAutoHide
        {
            get => (bool?)this.GetValue(ToolWindow.CanAutoHideProperty);
            set => this.SetValue(ToolWindow.CanAutoHideProperty, (object)value);
        }

        /// <summary>Gets whether the tool window can auto-hide once resolved.</summary>
        /// <value>
        /// <b>True</b>
        /// if the tool window can auto-hide; otherwise,
        /// <b>False</b>
        /// .
        /// </value>
        public bool CanAutoHideResolved
        {
            get => (bool)this.GetValue(ToolWindow.CanAutoHideResolvedProperty);
            private set => this.SetValue(ToolWindow.CanAutoHidePropertyKey, (object)value);
        }

        /// <summary>Gets or sets whether the tool window may be a document.</summary>
        /// <value>
        /// <b>True</b>
        /// if the tool window may be a document; otherwise,
        /// <b>False</b>
        /// .
        /// </value>
        /// <remarks>
        /// When <b>Null</b>
        /// , the document permission is inherited from the
        /// <see cref="P:QuaneniaSoftware.Windows.Controls.Docking.DockSite.CanToolWindowsBecomeDocuments" />
        /// property.
        /// </remarks>
        public bool? CanBecomeDocument
        {
            get => (bool?)this.GetValue(ToolWindow.CanBecomeDocumentProperty);
            set => this.SetValue(ToolWindow.CanBecomeDocumentProperty, (object)value);
        }

        /// <summary>Gets whether the tool window can be a document once resolved.</summary>
        /// <value>
        /// <b>True</b>
        /// if the tool window can be a document; otherwise,
        /// <b>False</b>
        /// .
        /// </value>
        public bool CanBecomeDocumentResolved
        {
            get => (bool)this.GetValue(ToolWindow.CanBecomeDocumentResolvedProperty);
            private set => this.SetValue(ToolWindow.CanBecomeDocumentPropertyKey, (object)value);
        }

        /// <summary>Gets or sets whether the tool window may float.</summary>
        /// <value>
        /// <b>True</b>
        /// if the tool window may float; otherwise,
        /// <b>False</b>
        /// .
        /// </value>
        /// <remarks>
        /// When <b>Null</b>
        /// , the floating permission is inherited from the
        /// <see cref="P:QuaneniaSoftware.Windows.Controls.Docking.DockSite.CanToolWindowsRaft" />
        /// property.
        /// </remarks>
        public bool? CanRaft
        {
            get => (bool?)this.GetValue(ToolWindow.CanRaftProperty);
            set => this.SetValue(ToolWindow.CanRaftProperty, (object)value);
        }

        /// <summary>Gets whether the tool window can raft once resolved.</summary>
        /// <value>
        /// <b>True</b>
        /// if the tool window can raft; otherwise,
        /// <b>False</b>
        /// .
        /// </value>
        public bool CanRaftResolved
        {
            get => (bool)this.GetValue(ToolWindow.CanRaftResolvedProperty);
            private set => this.SetValue(ToolWindow.CanRaftPropertyKey, (object)value);
        }

        /// <summary>Docks the tool window.</summary>
        public void Dock()
        {
            DockSite dockSite = this.DockSite;
            if (dockSite == null)
                return;
            dockSite.ApplyDockState((DependencyObject)this, new DockingWindowState?(DockingWindowState.Docked));
        }

        /// <summary>Docks the tool window relative to the specified target.</summary>
        /// <param name="target">The target to which the tool window should be docked.</param>
        /// <param name="direction">The direction relative to the <paramref name="target" />.</param>
        public void Dock(IDockTarget target, Direction direction)
        {
            DockSite dockSite = this.DockSite;
            if (dockSite == null)
                return;
            dockSite.FindDropTarget((DependencyObject)this, target, direction);
        }

        /// <summary>
        /// Causes the tool window to float at the <see cref="P:QuaneniaSoftware.Windows.Controls.Docking.ToolWindow.RaftingLocation" />.
        /// </summary>
        public void Float()
        {
            DockSite dockSite = this.DockSite;
            if (dockSite == null)
                return;
            dockSite.DockWithPlacement((DependencyObject)this, false, this.RaftingLocation, false);
        }

        /// <summary>
        /// Causes the tool window to float at the specified position.
        /// </summary>
        /// <param name="position">The position.</param>
        public void Float(Point position)
        {
            DockSite dockSite = this.DockSite;
            if (dockSite == null)
                return;
            dockSite.DockWithPlacement((DependencyObject)this, false, new Point?(position), false);
        }

        /// <summary>
        /// Gets or sets whether the tool window has a visible title bar.
        /// </summary>
        /// <value>
        /// <b>True</b>
        /// if the tool window has a visible title bar; <b>False</b>
        /// otherwise.  By default, the value is <b>Null</b>, indicating that <see cref="P:QuaneniaSoftware.Windows.Controls.Docking.ToolWindow.HasTitleBarResolved" /> is inherited from <see cref="P:QuaneniaSoftware.Windows.Controls.Docking.DockSite.ToolWindowsHaveTitleBars" />.
        /// </value>
        public bool? HasTitleBar
        {
            get => (bool?)this.GetValue(ToolWindow.HasTitleBarProperty);
            set => this.SetValue(ToolWindow.HasTitleBarProperty, (object)value);
        }

        /// <summary>
        /// Gets whether the tool window has a visible title bar once resolved.
        /// </summary>
        /// <value>
        /// <b>True</b>
        /// if the tool window has a visible title bar; <b>False</b>
        /// otherwise.  By default, the value is <b>True</b>, indicating that the tool window has a visible title
        /// bar.
        /// </value>
        public bool HasTitleBarResolved
        {
            get => (bool)this.GetValue(ToolWindow.HasTitleBarResolvedProperty);
            private set => this.SetValue(ToolWindow.HasTitleBarPropertyKey, (object)value);
        }

        /// <summary>
        /// Returns the direction in which this tool window lies relative to the workspace of its dock site.
        /// </summary>
        /// <returns>A <see cref="T:QuaneniaSoftware.Windows.Controls.Docking.Direction" /> value representing the position; otherwise, <b>None</b> when it cannot be determined.</returns>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        public Direction GetDirectionRelativeToWorkspace()
        {
            if (!this.IsOpen)
                return Direction.None;
            switch (this.State)
            {
                case DockingWindowState.Docked:
                    {
                        DockSite dockSite = this.DockSite;
                        if (dockSite == null || this.ParentContainer == null)
                            return Direction.None;
                        Workspace workspace = dockSite.Workspace;
                        if (workspace == null)
                            return Direction.None;
                        SplitContainer commonVisualAncestor = this.ParentContainer.FindCommonVisualAncestor((DependencyObject)workspace) as SplitContainer;
                        if (commonVisualAncestor == null)
                            return Direction.None;
                        int num1 = -1;
                        int num2 = -1;
                        for (int index = 0; index < commonVisualAncestor.Children.Count; ++index)
                        {
                            if (num1 == -1 && (commonVisualAncestor.Children[index] == workspace || commonVisualAncestor.Children[index].IsAncestorOf((DependencyObject)workspace)))
                                num1 = index;
                            if (num2 == -1 && commonVisualAncestor.Children[index].IsAncestorOf((DependencyObject)this.ParentContainer))
                                num2 = index;
                            if (num1 != -1 && num2 != -1)
                                break;
                        }
                        if (num1 == -1 || num2 == -1 || num1 == num2)
                            return Direction.None;
                        if (commonVisualAncestor.Orientation == Orientation.Horizontal)
                            return num1 > num2 ? Direction.Left : Direction.Right;
                        return num1 > num2 ? Direction.Top : Direction.Bottom;
                    }
                case DockingWindowState.Document:
                    return Direction.Content;
                case DockingWindowState.AutoHide:
                    {
                        DockSite dockSite = this.DockSite;
                        Dock dock;
                        if (dockSite == null || !dockSite.AutoHideHost.TryGetDock(this, out dock))
                            return Direction.None;
                        return DockingHelper.ToDirection(dock);
                    }
                default:
                    return Direction.None;
            }
        }

        /// <summary>Gets or sets whether the title text is currently truncated.</summary>
        /// <value>
        /// <b>True</b>
        /// if the title text is truncated; otherwise,
        /// <b>False</b>
        /// .
        /// </value>
        public bool IsTitleTruncated
        {
            get => (bool)this.GetValue(ToolWindow.IsTitleTruncatedProperty);
            set => this.SetValue(ToolWindow.IsTitleTruncatedProperty, (object)value);
        }

        /// <summary>Changes the tool window to document display mode.</summary>
        public void MoveToMdi()
        {
            DockSite dockSite = this.DockSite;
            if (dockSite == null)
                return;
            dockSite.ApplyDockState((DependencyObject)this, new DockingWindowState?(DockingWindowState.Document));
        }

        /// <summary>
        /// Moves the tool window into the MDI area at the specified <see cref="T:QuaneniaSoftware.Windows.Controls.Docking.Direction" /> relative to the <see cref="T:QuaneniaSoftware.Windows.Controls.Docking.TabbedMdiContainer" />.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="direction">The direction relative to the <paramref name="target" />.</param>
        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        public void MoveToMdi(TabbedMdiContainer target, Direction direction) => this.Dock((IDockTarget)target, direction);

        /// <summary>Occurs when the object is initialized.</summary>
        /// <param name="e">The event arguments.</param>
        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            if (!this.AutoApplyStyleToInheritedClasses || this.GetType() == typeof(ToolWindow))
                return;
            this.SetResourceReference(FrameworkElement.StyleProperty, (object)typeof(ToolWindow));
        }

        /// <summary>Occurs when the left mouse button is pressed.</summary>
        /// <param name="e">The event arguments.</param>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            if (e.Handled || e.Source != this || this.ParentContainer == null)
                return;
            DockingWindowState dockingWindowState = DockingWindow.GetEffectiveState((DependencyObject)this);
            switch (dockingWindowState)
            {
                case DockingWindowState.Docked:
                case DockingWindowState.Undocked:
                    break;
                case DockingWindowState.Document:
                    if (!(this.Parent is TabbedMdiContainer))
                        return;
                    break;
                default:
                    return;
            }
            DockSite dockSite = this.DockSite;
            if (dockSite != null)
            {
                if (dockingWindowState == DockingWindowState.Document)
                {
                    if (e.ClickCount == 1 && this.CanDragResolved)
                    {
                        IPreviewWindow preview = dockSite.CreatePreview((DependencyObject)this);
                        preview.EnterMove += new EventHandler<DockingPreviewEventArgs>(this.OnDocumentPreviewEnterMove);
                        preview.Moving += new EventHandler<DockingPreviewEventArgs>(this.OnDocumentPreviewMoving);
                        preview.ExitMove += new EventHandler<DockingPreviewEventArgs>(this.OnDocumentPreviewExitMove);
                        preview.SetupByControl(this, new DocumentRaftingDropTarget());
                        preview.StartPreview();
                    }
                }
                else if (e.ClickCount == 1 && this.CanDragResolved && dockSite.CanToolWindowTabsDrag)
                {
                    IPreviewWindow preview = dockSite.CreatePreview((DependencyObject)this);
                    preview.EnterMove += new EventHandler<DockingPreviewEventArgs>(this.PreviewWindow_EnterMove);
                    preview.Moving += new EventHandler<DockingPreviewEventArgs>(this.PreviewWindow_Moving);
                    preview.ExitMove += new EventHandler<DockingPreviewEventArgs>(this.PreviewWindow_ExitMove);
                    preview.SetupByControl(this, new ToolWindowRaftingDropTarget());
                    preview.StartPreview();
                }
                else if (e.ClickCount == 2)
                {
                    if (dockSite.CanToolWindowTabsToggleStateOnDoubleClick)
                    {
                        if (this.State == DockingWindowState.Docked)
                        {
                            if (this.CanRaftResolved)
                                this.Undock();
                        }
                        else if (this.CanDockLeftResolved || this.CanDockTopResolved || this.CanDockRightResolved || this.CanDockBottomResolved)
                            this.Dock();
                    }
                    dockSite.ActivateWindow((DockingWindow)this);
                }
            }
            e.Handled = true;
        }

        /// <summary>Occurs when the docking window's state changes.</summary>
        /// <param name="oldValue">The old state.</param>
        /// <param name="newValue">The new state.</param>
        protected override void OnStateChanged(DockingWindowState oldValue, DockingWindowState newValue)
        {
            base.OnStateChanged(oldValue, newValue);
            this.UpdateCanAutoHideResolved();
        }

        /// <summary>
        /// Gets or sets an explicit location at which to raft the tool window when it's undocked.
        /// </summary>
        /// <value>A <see cref="T:System.Windows.Point" /> representing a position or <b>Null</b>.</value>
        public Point? RaftingLocation
        {
            get => (Point?)this.GetValue(ToolWindow.RaftingLocationProperty);
            set => this.SetValue(ToolWindow.RaftingLocationProperty, (object)value);
        }

        /// <summary>Undocks the tool window.</summary>
        public void Undock()
        {
            DockSite dockSite = this.DockSite;
            if (dockSite == null)
                return;
            dockSite.DockWithPlacement((DependencyObject)this, true, this.RaftingLocation, false);
        }

        /// <summary>Undocks the tool window.</summary>
        /// <param name="position">The position.</param>
        public void Undock(Point position)
        {
            DockSite dockSite = this.DockSite;
            if (dockSite == null)
                return;
            dockSite.DockWithPlacement((DependencyObject)this, true, new Point?(position), false);
        }
    }
}
