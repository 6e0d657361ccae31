/*
 * Declares the dependency properties, attached properties and bubbling routed events of the
 * DockSite partial class, and sets up the type once in its static constructor. Properties that
 * DockSite code must change but callers may only read are registered read-only: an internal
 * DependencyPropertyKey holds write access inside the assembly, and a public identifier taken from
 * that key allows reading and binding. Attached properties marked Inherits are meant to be set on
 * the DockSite and flow down to every descendant that has no local value. Duration, opacity and
 * splitter values pass through validation callbacks, so a rejected value makes SetValue throw
 * ArgumentException and the old value stays. The static constructor runs after every field
 * initializer in this file, so the event identifiers it passes to the class-handler registrations
 * already exist.
 */
using QuaneniaSoftware.Windows.Controls.Docking.Primitives;
using QuaneniaSoftware.Windows.Controls.Docking.Switching;
using QuaneniaSoftware.Windows.Data;
using QuaneniaSoftware.Windows.Media.Animation;
using QuaneniaSoftware.Windows.Themes;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace QuaneniaSoftware.Windows.Controls.Docking {

	/// <summary>
	/// Represents an area for arranging tool windows and documents.
	/// </summary>
	public partial class DockSite : Control, IDockTarget {

		/// <summary>
		/// Write access to ActiveWindow: only code that holds this key can call
		/// SetValue(ActiveWindowKey, window), and setting through the public ActiveWindowProperty
		/// throws InvalidOperationException. The default is null, meaning no active window.
		/// OnActiveWindowPropertyChanged runs only when the effective value really changes, so
		/// assigning the window that is already active does not call it again. The key must be
		/// declared above the public identifier, because static fields in a file are initialized in
		/// textual order; reading .DependencyProperty from a key that has not been initialized yet
		/// throws NullReferenceException while the type is being set up.
		/// </summary>
		internal static readonly DependencyPropertyKey ActiveWindowKey = DependencyProperty.RegisterReadOnly("", typeof(DockingWindow), typeof(DockSite), new FrameworkPropertyMetadata(null, OnActiveWindowPropertyChanged));

		/// <summary>
		/// Read-only property of type AutoHideHost with a null default. Its public identifier is
		/// AutoHideHostProperty, so internal code writes through DocumentsKey and outside code
		/// reads the value under the AutoHideHost name. There is no change callback, so a new value
		/// takes effect only through bindings or readers. Because the registration is read-only,
		/// styles, triggers and bindings cannot assign it; only a SetValue call through this key
		/// can.
		/// </summary>
		internal static readonly DependencyPropertyKey DocumentsKey = DependencyProperty.RegisterReadOnly("", typeof(AutoHideHost), typeof(DockSite), new FrameworkPropertyMetadata(null));

		/// <summary>
		/// Read-only property of type DockHost with a null default, exposed publicly as
		/// DockHostProperty. Writes have to go through HasDocumentsKey; the public identifier only
		/// allows reading, and one-way bindings from templates. With no callback, nothing runs here
		/// when the value changes.
		/// </summary>
		internal static readonly DependencyPropertyKey HasDocumentsKey = DependencyProperty.RegisterReadOnly("", typeof(DockHost), typeof(DockSite), new FrameworkPropertyMetadata(null));

		/// <summary>
		/// Read-only attached property of type DockSite whose value inherits. When it is set
		/// through this key on an element, every descendant without its own value reports the same
		/// DockSite, so a nested window or host can find its owning site by reading
		/// DockSiteProperty instead of walking the tree. OnDockSitePropertyChanged runs on each
		/// element whose effective value changes, which includes changes caused by inheritance,
		/// such as when an element is added under or removed from a tree that carries the value.
		/// Because the metadata Inherits flag is set, the value propagates only to elements in the
		/// same inheritance tree.
		/// </summary>
		internal static readonly DependencyPropertyKey HostedWindowsKey = DependencyProperty.RegisterAttachedReadOnly("", typeof(DockSite), typeof(DockSite), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits, OnDockSitePropertyChanged));

		/// <summary>
		/// Read-only DockingWindow reference with a null default, exposed as
		/// LastActiveDocumentProperty. It has no change callback, so storing a new value here
		/// starts no other logic. Internal code must update it through this key, and the public
		/// identifier only reads it.
		/// </summary>
		internal static readonly DependencyPropertyKey LastActiveDocumentKey = DependencyProperty.RegisterReadOnly("", typeof(DockingWindow), typeof(DockSite), new FrameworkPropertyMetadata(null));

		/// <summary>
		/// Read-only ToolWindow reference with a null default, exposed as
		/// LastActiveToolWindowProperty. The property type is ToolWindow, not DockingWindow, so
		/// SetValue through this key accepts only a ToolWindow or null and throws ArgumentException
		/// for any other object.
		/// </summary>
		internal static readonly DependencyPropertyKey LastActiveToolWindowKey = DependencyProperty.RegisterReadOnly("", typeof(ToolWindow), typeof(DockSite), new FrameworkPropertyMetadata(null));

		/// <summary>
		/// Read-only Guid property with Guid.Empty as its default, exposed publicly as
		/// UniqueIdProperty. Because Guid is a value type, the property can never hold null. Until
		/// code writes a value through this key, reads return the default.
		/// </summary>
		internal static readonly DependencyPropertyKey DockSiteKey = DependencyProperty.RegisterReadOnly("", typeof(Guid), typeof(DockSite), new FrameworkPropertyMetadata(Guid.Empty));

		/// <summary>Identifies the <see cref="ActiveWindow"/> dependency property.</summary>
		public static readonly DependencyProperty ActiveWindowProperty = ActiveWindowKey.DependencyProperty;

		/// <summary>Identifies the <see cref="AreDocumentWindowsDestroyedOnClose"/> dependency property.</summary>
		public static readonly DependencyProperty AreDocumentWindowsDestroyedOnCloseProperty = DependencyProperty.Register("AreDocumentWindowsDestroyedOnClose", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true));

		/// <summary>Identifies the <see cref="AutoHideHost"/> dependency property.</summary>
		public static readonly DependencyProperty AutoHideHostProperty = DocumentsKey.DependencyProperty;

		/// <summary>
		/// Internal attached Size property. The default is default(Size), which is 0 by 0. It has
		/// no Inherits flag and no callback, so a value is stored only on the element it is set on
		/// and changing it triggers nothing. Because the identifier is internal, code outside the
		/// assembly has no identifier to pass to GetValue or SetValue.
		/// </summary>
		internal static readonly DependencyProperty AutoHideRaftingProperty = DependencyProperty.RegisterAttached("AutoHideItemSize", typeof(Size), typeof(DockSite), new FrameworkPropertyMetadata(default(Size)));

		/// <summary>Identifies the <see cref="AutoHidePerContainer"/> dependency property.</summary>
		public static readonly DependencyProperty AutoHidePerContainerProperty = DependencyProperty.Register("AutoHidePerContainer", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true));

		/// <summary>Identifies the <see cref="AutoHidePopupCloseAnimation"/> dependency property.</summary>
		public static readonly DependencyProperty AutoHidePopupCloseAnimationProperty = DependencyProperty.Register("AutoHidePopupCloseAnimation", typeof(SlideAnimations), typeof(DockSite), new FrameworkPropertyMetadata(SlideAnimations.Slide | SlideAnimations.Fade));

		/// <summary>Identifies the <see cref="AutoHidePopupCloseAnimationDuration"/> dependency property.</summary>
		public static readonly DependencyProperty AutoHidePopupCloseAnimationDurationProperty = DependencyProperty.Register("AutoHidePopupCloseAnimationDuration", typeof(Duration), typeof(DockSite), new FrameworkPropertyMetadata(new Duration(TimeSpan.FromMilliseconds(250))), ValidationHelper.ValidateDurationIsPositiveTimeSpan);

		/// <summary>Identifies the <see cref="AutoHidePopupCloseDelay"/> dependency property.</summary>
		public static readonly DependencyProperty AutoHidePopupCloseDelayProperty = DependencyProperty.Register("AutoHidePopupCloseDelay", typeof(Duration), typeof(DockSite), new FrameworkPropertyMetadata(new Duration(TimeSpan.FromMilliseconds(500))), ValidationHelper.ValidateDurationIsPositiveTimeSpan);

		/// <summary>Identifies the <see cref="AutoHidePopupOpenAnimation"/> dependency property.</summary>
		public static readonly DependencyProperty AutoHidePopupOpenAnimationProperty = DependencyProperty.Register("AutoHidePopupOpenAnimation", typeof(SlideAnimations), typeof(DockSite), new FrameworkPropertyMetadata(SlideAnimations.Slide | SlideAnimations.Fade));

		/// <summary>Identifies the <see cref="AutoHidePopupOpenAnimationDuration"/> dependency property.</summary>
		public static readonly DependencyProperty AutoHidePopupOpenAnimationDurationProperty = DependencyProperty.Register("AutoHidePopupOpenAnimationDuration", typeof(Duration), typeof(DockSite), new FrameworkPropertyMetadata(new Duration(TimeSpan.FromMilliseconds(250))), ValidationHelper.ValidateDurationIsPositiveTimeSpan);

		/// <summary>Identifies the <see cref="AutoHidePopupOpenDelay"/> dependency property.</summary>
		public static readonly DependencyProperty AutoHidePopupOpenDelayProperty = DependencyProperty.Register("AutoHidePopupOpenDelay", typeof(Duration), typeof(DockSite), new FrameworkPropertyMetadata(new Duration(TimeSpan.FromMilliseconds(200))), ValidationHelper.ValidateDurationIsPositiveTimeSpan);

		/// <summary>Identifies the <see cref="AutoHidePopupOpensOnMouseHover"/> dependency property.</summary>
		public static readonly DependencyProperty AutoHidePopupOpensOnMouseHoverProperty = DependencyProperty.Register("AutoHidePopupOpensOnMouseHover", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true));

		/// <summary>Identifies the <see cref="CanDocumentWindowsClose"/> attached dependency property.</summary>
		public static readonly DependencyProperty CanDocumentWindowsCloseProperty = DependencyProperty.RegisterAttached("CanDocumentWindowsClose", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>Identifies the <see cref="CanDocumentWindowsEditTitles"/> attached dependency property.</summary>
		public static readonly DependencyProperty CanDocumentWindowsEditTitlesProperty = DependencyProperty.RegisterAttached("CanDocumentWindowsEditTitles", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>Identifies the <see cref="CanToolWindowsAttach"/> attached dependency property.</summary>
		public static readonly DependencyProperty CanToolWindowsAttachProperty = DependencyProperty.RegisterAttached("CanToolWindowsAttach", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>Identifies the <see cref="CanToolWindowsAutoHide"/> attached dependency property.</summary>
		public static readonly DependencyProperty CanToolWindowsAutoHideProperty = DependencyProperty.RegisterAttached("CanToolWindowsAutoHide", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>Identifies the <see cref="CanToolWindowsBecomeDocuments"/> attached dependency property.</summary>
		public static readonly DependencyProperty CanToolWindowsBecomeDocumentsProperty = DependencyProperty.RegisterAttached("CanToolWindowsBecomeDocuments", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>Identifies the <see cref="CanToolWindowsClose"/> attached dependency property.</summary>
		public static readonly DependencyProperty CanToolWindowsCloseProperty = DependencyProperty.RegisterAttached("CanToolWindowsClose", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>Identifies the <see cref="CanToolWindowsDockBottom"/> attached dependency property.</summary>
		public static readonly DependencyProperty CanToolWindowsDockBottomProperty = DependencyProperty.RegisterAttached("CanToolWindowsDockBottom", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>Identifies the <see cref="CanToolWindowsDockLeft"/> attached dependency property.</summary>
		public static readonly DependencyProperty CanToolWindowsDockLeftProperty = DependencyProperty.RegisterAttached("CanToolWindowsDockLeft", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>Identifies the <see cref="CanToolWindowsDockRight"/> attached dependency property.</summary>
		public static readonly DependencyProperty CanToolWindowsDockRightProperty = DependencyProperty.RegisterAttached("CanToolWindowsDockRight", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>Identifies the <see cref="CanToolWindowsDockTop"/> attached dependency property.</summary>
		public static readonly DependencyProperty CanToolWindowsDockTopProperty = DependencyProperty.RegisterAttached("CanToolWindowsDockTop", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>Identifies the <see cref="CanToolWindowsDrag"/> attached dependency property.</summary>
		public static readonly DependencyProperty CanToolWindowsDragProperty = DependencyProperty.RegisterAttached("CanToolWindowsDrag", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>Identifies the <see cref="CanToolWindowsRaft"/> attached dependency property.</summary>
		public static readonly DependencyProperty CanToolWindowsRaftProperty = DependencyProperty.RegisterAttached("CanToolWindowsRaft", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>Identifies the <see cref="CanToolWindowTabsDrag"/> attached dependency property.</summary>
		public static readonly DependencyProperty CanToolWindowTabsDragProperty = DependencyProperty.RegisterAttached("CanToolWindowTabsDrag", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>Identifies the <see cref="CanToolWindowTabsToggleStateOnDoubleClick"/> attached dependency property.</summary>
		public static readonly DependencyProperty CanToolWindowTabsToggleStateOnDoubleClickProperty = DependencyProperty.RegisterAttached("CanToolWindowTabsToggleStateOnDoubleClick", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>Identifies the <see cref="ClosePerContainer"/> dependency property.</summary>
		public static readonly DependencyProperty ClosePerContainerProperty = DependencyProperty.Register("ClosePerContainer", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(false));

		/// <summary>Identifies the <see cref="Content"/> dependency property.</summary>
		public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(object), typeof(DockSite), new FrameworkPropertyMetadata(null));

		/// <summary>Identifies the <see cref="ContentTemplate"/> dependency property.</summary>
		public static readonly DependencyProperty ContentTemplateProperty = DependencyProperty.Register("ContentTemplate", typeof(DataTemplate), typeof(DockSite), new FrameworkPropertyMetadata(null));

		/// <summary>Identifies the <see cref="ContentTemplateSelector"/> dependency property.</summary>
		public static readonly DependencyProperty ContentTemplateSelectorProperty = DependencyProperty.Register("ContentTemplateSelector", typeof(DataTemplateSelector), typeof(DockSite), new FrameworkPropertyMetadata(null));

		/// <summary>Identifies the <see cref="ControlSize"/> attached dependency property.</summary>
		public static readonly DependencyProperty ControlSizeProperty = DependencyProperty.RegisterAttached("ControlSize", typeof(Size), typeof(DockSite), new FrameworkPropertyMetadata(default(Size)));

		/// <summary>Identifies the <see cref="DefaultControlSize"/> dependency property.</summary>
		public static readonly DependencyProperty DefaultControlSizeProperty = DependencyProperty.Register("DefaultControlSize", typeof(Size), typeof(DockSite), new FrameworkPropertyMetadata(new Size(200, 200)));

		/// <summary>
		/// Internal attached Size property with a 0 by 0 default, not inherited. Each element keeps
		/// its own value, so one element's setting does not affect its siblings or children. No
		/// metadata options such as AffectsMeasure are given, so setting it does not invalidate
		/// layout.
		/// </summary>
		internal static readonly DependencyProperty DefaultSizeProperty = DependencyProperty.RegisterAttached("DocumentWindowSize", typeof(Size), typeof(DockSite), new FrameworkPropertyMetadata(default(Size)));

		/// <summary>Identifies the <see cref="DockHost"/> dependency property.</summary>
		public static readonly DependencyProperty DockHostProperty = HasDocumentsKey.DependencyProperty;

		/// <summary>
		/// Internal attached Size property, also defaulting to 0 by 0 and carrying no options or
		/// callback. Code that reads it from an element where it was never set gets the 0 by 0
		/// default, not null, so callers need to treat 0 by 0 as "not set".
		/// </summary>
		internal static readonly DependencyProperty DockSiteInternalProperty = DependencyProperty.RegisterAttached("", typeof(Size), typeof(DockSite), new FrameworkPropertyMetadata(default(Size)));

		/// <summary>Identifies the <see cref="DockSite"/> attached dependency property.</summary>
		public static readonly DependencyProperty DockSiteProperty = HostedWindowsKey.DependencyProperty;

		/// <summary>Identifies the <see cref="FullScreen"/> dependency property.</summary>
		public static readonly DependencyProperty FullScreenProperty = DependencyProperty.Register("FullScreen", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(false, OnFullScreenChanged));

		/// <summary>
		/// Internal attached bool defaulting to true. Any element on which it was never set reads
		/// true, so code must explicitly store false to mark the opposite case. There is no
		/// Inherits flag, so setting it on a parent does not change what its children report.
		/// </summary>
		internal static readonly DependencyProperty RaftingWindowsProperty = DependencyProperty.RegisterAttached("IsLoaded", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true));

		/// <summary>
		/// Internal attached bool defaulting to false, the opposite default of the property above.
		/// An element reads false until code sets it, and no callback runs when it changes.
		/// </summary>
		internal static readonly DependencyProperty HostedRaftingWindowsProperty = DependencyProperty.RegisterAttached("IsMaximized", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(false));

		/// <summary>Identifies the <see cref="InactiveRaftingWindowFadeDelay"/> dependency property.</summary>
		public static readonly DependencyProperty InactiveRaftingWindowFadeDelayProperty = DependencyProperty.Register("InactiveRaftingWindowFadeDelay", typeof(Duration), typeof(DockSite), new FrameworkPropertyMetadata(new Duration(TimeSpan.FromSeconds(20))), ValidationHelper.ValidateDurationIsPositiveTimeSpan);

		/// <summary>Identifies the <see cref="InactiveRaftingWindowFadeDuration"/> dependency property.</summary>
		public static readonly DependencyProperty InactiveRaftingWindowFadeDurationProperty = DependencyProperty.Register("InactiveRaftingWindowFadeDuration", typeof(Duration), typeof(DockSite), new FrameworkPropertyMetadata(new Duration(TimeSpan.FromSeconds(20))), ValidationHelper.ValidateDurationIsPositiveTimeSpan);

		/// <summary>Identifies the <see cref="InactiveRaftingWindowFadeOpacity"/> dependency property.</summary>
		public static readonly DependencyProperty InactiveRaftingWindowFadeOpacityProperty = DependencyProperty.Register("InactiveRaftingWindowFadeOpacity", typeof(double), typeof(DockSite), new FrameworkPropertyMetadata(0.25d), ValidationHelper.ValidateDoubleIsPercentage);

		/// <summary>Identifies the <see cref="IsInactiveRaftingWindowFadeEnabled"/> dependency property.</summary>
		public static readonly DependencyProperty IsInactiveRaftingWindowFadeEnabledProperty = DependencyProperty.Register("IsInactiveRaftingWindowFadeEnabled", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true, OnIsInactiveRaftingWindowFadeEnabledChanged));

		/// <summary>Identifies the <see cref="LastActiveDocument"/> dependency property.</summary>
		public static readonly DependencyProperty LastActiveDocumentProperty = LastActiveDocumentKey.DependencyProperty;

		/// <summary>Identifies the <see cref="LastActiveToolWindow"/> dependency property.</summary>
		public static readonly DependencyProperty LastActiveToolWindowProperty = LastActiveToolWindowKey.DependencyProperty;

		/// <summary>Identifies the <see cref="MinimumSlot"/> dependency property.</summary>
		public static readonly DependencyProperty MinimumSlotProperty = DependencyProperty.Register("MinimumSlot", typeof(double), typeof(DockSite), new FrameworkPropertyMetadata(42.0d));

		/// <summary>Identifies the <see cref="SplitterSize"/> dependency property.</summary>
		public static readonly DependencyProperty SplitterSizeProperty = DependencyProperty.RegisterAttached("SplitterSize", typeof(double), typeof(DockSite), new FrameworkPropertyMetadata(4.0d, FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.Inherits), new ValidateValueCallback(IsAtLeastTwo));

		/// <summary>Identifies the <see cref="Switcher"/> dependency property.</summary>
		public static readonly DependencyProperty SwitcherProperty = DependencyProperty.RegisterAttached("Switcher", typeof(Switcher), typeof(DockSite), new FrameworkPropertyMetadata(null, OnSwitcherChanged));

		/// <summary>Identifies the <see cref="Theme"/> dependency property.</summary>
		public static readonly DependencyProperty ThemeProperty = ThemeManager.ThemeProperty.AddOwner(typeof(DockSite));

		/// <summary>Identifies the <see cref="ToolWindowsHaveOptions"/> attached dependency property.</summary>
		public static readonly DependencyProperty ToolWindowsHaveOptionsProperty = DependencyProperty.RegisterAttached("ToolWindowsHaveOptions", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>Identifies the <see cref="ToolWindowsHaveTitleBars"/> attached dependency property.</summary>
		public static readonly DependencyProperty ToolWindowsHaveTitleBarsProperty = DependencyProperty.RegisterAttached("ToolWindowsHaveTitleBars", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>Identifies the <see cref="ToolWindowTransitionSelector"/> attached dependency property.</summary>
		public static readonly DependencyProperty ToolWindowTransitionSelectorProperty = DependencyProperty.RegisterAttached("ToolWindowTransitionSelector", typeof(TransitionSelector), typeof(DockSite), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>
		/// Internal attached Size property with a 0 by 0 default and no inheritance. As with the
		/// other internal Size properties, the value is per element, and only code in this assembly
		/// can reach it through this identifier.
		/// </summary>
		internal static readonly DependencyProperty FocusedWindowProperty = DependencyProperty.RegisterAttached("ToolWindowViewStateSize", typeof(Size), typeof(DockSite), new FrameworkPropertyMetadata(default(Size)));

		/// <summary>Identifies the <see cref="UniqueId"/> dependency property.</summary>
		public static readonly DependencyProperty UniqueIdProperty = DockSiteKey.DependencyProperty;

		/// <summary>Identifies the <see cref="UseHostedAutoHidePopups"/> dependency property.</summary>
		public static readonly DependencyProperty UseHostedAutoHidePopupsProperty = DependencyProperty.Register("UseHostedAutoHidePopups", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(true));

		/// <summary>Identifies the <see cref="UseHostedRaftingWindows"/> dependency property.</summary>
		public static readonly DependencyProperty UseHostedRaftingWindowsProperty = DependencyProperty.Register("UseHostedRaftingWindows", typeof(bool), typeof(DockSite), new FrameworkPropertyMetadata(false, UseHostedRaftingWindowsChanged));

		/// <summary>Identifies the <see cref="WindowActivatedEvent"/> attached event.</summary>
		public static readonly RoutedEvent WindowActivatedEvent = EventManager.RegisterRoutedEvent("WindowActivated", RoutingStrategy.Bubble, typeof(EventHandler<DockingWindowEventArgs>), typeof(DockSite));

		/// <summary>Identifies the <see cref="WindowClosedEvent"/> attached event.</summary>
		public static readonly RoutedEvent WindowClosedEvent = EventManager.RegisterRoutedEvent("WindowClosed", RoutingStrategy.Bubble, typeof(EventHandler<DockingWindowEventArgs>), typeof(DockSite));

		/// <summary>Identifies the <see cref="WindowClosingEvent"/> attached event.</summary>
		public static readonly RoutedEvent WindowClosingEvent = EventManager.RegisterRoutedEvent("WindowClosing", RoutingStrategy.Bubble, typeof(EventHandler<DockingWindowEventArgs>), typeof(DockSite));

		/// <summary>Identifies the <see cref="WindowContextMenuEvent"/> attached event.</summary>
		public static readonly RoutedEvent WindowContextMenuEvent = EventManager.RegisterRoutedEvent("WindowContextMenu", RoutingStrategy.Bubble, typeof(EventHandler<DockingWindowContextMenuEventArgs>), typeof(DockSite));

		/// <summary>Identifies the <see cref="WindowDeactivatedEvent"/> attached event.</summary>
		public static readonly RoutedEvent WindowDeactivatedEvent = EventManager.RegisterRoutedEvent("WindowDeactivated", RoutingStrategy.Bubble, typeof(EventHandler<DockingWindowEventArgs>), typeof(DockSite));

		/// <summary>Identifies the <see cref="WindowDraggedEvent"/> attached event.</summary>
		public static readonly RoutedEvent WindowDraggedEvent = EventManager.RegisterRoutedEvent("WindowDragged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(DockSite));

		/// <summary>Identifies the <see cref="WindowDraggingEvent"/> attached event.</summary>
		public static readonly RoutedEvent WindowDraggingEvent = EventManager.RegisterRoutedEvent("WindowDragging", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(DockSite));

		/// <summary>Identifies the <see cref="WindowOpenedEvent"/> attached event.</summary>
		public static readonly RoutedEvent WindowOpenedEvent = EventManager.RegisterRoutedEvent("WindowOpened", RoutingStrategy.Bubble, typeof(EventHandler<DockingWindowEventArgs>), typeof(DockSite));

		/// <summary>Identifies the <see cref="WindowOpeningEvent"/> attached event.</summary>
		public static readonly RoutedEvent WindowOpeningEvent = EventManager.RegisterRoutedEvent("WindowOpening", RoutingStrategy.Bubble, typeof(EventHandler<DockingWindowEventArgs>), typeof(DockSite));

		/// <summary>Occurs after a DockingWindow has been opened.</summary>
		[Description("Occurs after a DockingWindow has been opened.")]
		public event EventHandler<DockingWindowEventArgs> WindowOpened { add { AddHandler(WindowOpenedEvent, value); } remove { RemoveHandler(WindowOpenedEvent, value); } }

		/// <summary>Occurs before a DockingWindow is opened.</summary>
		[Description("Occurs before a DockingWindow is opened.")]
		public event EventHandler<DockingWindowEventArgs> WindowOpening { add { AddHandler(WindowOpeningEvent, value); } remove { RemoveHandler(WindowOpeningEvent, value); } }

		/// <summary>Initializes the <see cref="DockSite"/> type.</summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static DockSite() {
			// Override metadata
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(DockSite), new FrameworkPropertyMetadata(typeof(DockSite)));
			// With IsTabStop false, Tab navigation passes over the DockSite itself and moves
			// straight to focusable elements inside it. OverrideMetadata applies only to DockSite
			// and its subclasses, so other Control types keep their own defaults.
			Control.IsTabStopProperty.OverrideMetadata(typeof(DockSite), new FrameworkPropertyMetadata(false));
			// With Focusable false, calling Focus() on the DockSite returns false and keyboard
			// focus stays with windows and content inside it. Together with the line above, this
			// keeps the container from holding focus between its windows.
			UIElement.FocusableProperty.OverrideMetadata(typeof(DockSite), new FrameworkPropertyMetadata(false));

			// Register handlers
			EventManager.RegisterClassHandler(typeof(DockSite), WindowActivatedEvent, new EventHandler<DockingWindowEventArgs>(DockSite.OnWindowActivatedClassHandler));
			// Class handlers are registered once per type and run on every DockSite that one of
			// these bubbling events passes through, before instance handlers added with AddHandler
			// on that same DockSite. This overload leaves handledEventsToo false, so if an element
			// below the site marks the event handled, the class handler is skipped. The delegate
			// type must match the handler type given when the event was registered; a mismatch
			// makes RegisterClassHandler throw ArgumentException.
			EventManager.RegisterClassHandler(typeof(DockSite), WindowClosedEvent, new EventHandler<DockingWindowEventArgs>(DockSite.OnWindowClosedClassHandler));
			// Registered separately from the closed handler above, so code reacting to the closing
			// notification runs as that event bubbles through the site, independently of the
			// closed notification.
			EventManager.RegisterClassHandler(typeof(DockSite), WindowClosingEvent, new EventHandler<DockingWindowEventArgs>(DockSite.OnWindowClosingClassHandler));
			// This event was registered with EventHandler<DockingWindowContextMenuEventArgs>, so
			// its class handler needs that exact delegate type rather than the
			// DockingWindowEventArgs form used by the other window events.
			EventManager.RegisterClassHandler(typeof(DockSite), WindowContextMenuEvent, new EventHandler<DockingWindowContextMenuEventArgs>(DockSite.OnWindowContextMenuClassHandler));
			// Follows the same pattern as the activated handler, using the DockingWindowEventArgs
			// delegate that WindowDeactivatedEvent was registered with.
			EventManager.RegisterClassHandler(typeof(DockSite), WindowDeactivatedEvent, new EventHandler<DockingWindowEventArgs>(DockSite.OnWindowDeactivatedClassHandler));
			// WindowDraggedEvent was registered with the plain RoutedEventHandler type, so its
			// class handler receives a RoutedEventArgs and not a DockingWindowEventArgs.
			EventManager.RegisterClassHandler(typeof(DockSite), WindowDraggedEvent, new RoutedEventHandler(DockSite.OnWindowDraggedClassHandler));
			// Like the dragged event, WindowDraggingEvent uses RoutedEventHandler, so the handler
			// signature is (object, RoutedEventArgs).
			EventManager.RegisterClassHandler(typeof(DockSite), WindowDraggingEvent, new RoutedEventHandler(DockSite.OnWindowDraggingClassHandler));
			// The public WindowOpened CLR event adds instance handlers, and this class handler
			// runs before those on the same DockSite, unless an element lower in the tree has
			// already marked the event handled.
			EventManager.RegisterClassHandler(typeof(DockSite), WindowOpenedEvent, new EventHandler<DockingWindowEventArgs>(DockSite.OnWindowOpenedClassHandler));
			// The opening event gets its own class handler in the same way, and the public
			// WindowOpening CLR event wrapper attaches instance handlers that run after it.
			EventManager.RegisterClassHandler(typeof(DockSite), WindowOpeningEvent, new EventHandler<DockingWindowEventArgs>(DockSite.OnWindowOpeningClassHandler));
		}
	}
}
