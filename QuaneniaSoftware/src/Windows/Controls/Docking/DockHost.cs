using QuaneniaSoftware.Windows.Media;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Input;

namespace QuaneniaSoftware.Windows.Controls.Docking {
	/// <summary>
	/// Represents a container object for the <see cref="Workspace" /> or other <see cref="DockingWindow" />.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class DockHost : HierarchyRootContainer, IDockTarget {

		/// <summary>
		/// Identifies the <see cref="LayoutChanged" /> routed event.
		/// </summary>
		public static readonly RoutedEvent LayoutChangedEvent;

		// DependencyProperty keys
		private static readonly DependencyPropertyKey DockHostPropertyKey;

		// DependencyPropertys
		internal static readonly DependencyProperty AllowOuterDockGuidesProperty;
		public static readonly DependencyProperty DockHostProperty;

		// Public events

		/// <summary>
		/// Occurs after the layout of the container has changed.
		/// </summary>
		[Description("Occurs after the layout of the container has changed.")]
		public event RoutedEventHandler LayoutChanged {
			add { AddHandler(DockHost.LayoutChangedEvent, value); }
			remove { RemoveHandler(DockHost.LayoutChangedEvent, value); }
		}

		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static DockHost() {
			LayoutChangedEvent = EventManager.RegisterRoutedEvent("LayoutChanged", RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(DockHost));

			DockHostPropertyKey = DependencyProperty.RegisterAttachedReadOnly("DockHost", typeof(DockHost), typeof(DockHost), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits, new PropertyChangedCallback(OnDockHostChanged)));

			AllowOuterDockGuidesProperty = DependencyProperty.Register("AllowOuterDockGuides", typeof(bool), typeof(DockHost), new FrameworkPropertyMetadata(true));

			// Dependency properties
			DockHostProperty = DockHostPropertyKey.DependencyProperty;

			DefaultStyleKeyProperty.OverrideMetadata(typeof(DockHost), new FrameworkPropertyMetadata(typeof(DockHost)));

			// Register class input bindings
			CommandManager.RegisterClassCommandBinding(typeof(DockHost), new CommandBinding(DockingCommands.ActivatePrimaryDocument, new System.Windows.Input.ExecutedRoutedEventHandler(OnExecutedActivatePrimaryDocument), new CanExecuteRoutedEventHandler(OnCanExecuteActivatePrimaryDocument)));
			CommandManager.RegisterClassCommandBinding(typeof(DockHost), new CommandBinding(DockingCommands.ClosePrimaryDocument, new System.Windows.Input.ExecutedRoutedEventHandler(OnExecutedClosePrimaryDocument), new CanExecuteRoutedEventHandler(OnCanExecuteClosePrimaryDocument)));
			CommandManager.RegisterClassCommandBinding(typeof(DockHost), new CommandBinding(DockingCommands.ActivateNextDocument, new System.Windows.Input.ExecutedRoutedEventHandler(OnExecutedActivateNextDockingWindow), new CanExecuteRoutedEventHandler(OnCanExecuteActivateNextDockingWindow)));
			CommandManager.RegisterClassCommandBinding(typeof(DockHost), new CommandBinding(DockingCommands.ActivatePreviousDocument, new System.Windows.Input.ExecutedRoutedEventHandler(OnExecutedActivatePreviousDockingWindow), new CanExecuteRoutedEventHandler(OnCanExecuteActivatePreviousDockingWindow)));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DockHost" /> class.
		/// </summary>
		public DockHost() {

			// Hook up the DockHost property
			SetDockHost(this, this);

			// Always make this window "dockable" so it can be docked in another docking window
			DockingWindow.SetIsDockable(this, true);
			DockingWindow.SetState(this, DockingWindowState.Docked);
		}

		internal bool AllowOuterDockGuides {
			get { return (bool)GetValue(DockHost.AllowOuterDockGuidesProperty); }
			set { SetValue(DockHost.AllowOuterDockGuidesProperty, value); }
		}

		private static void OnCanExecuteActivateNextDockingWindow(object sender, CanExecuteRoutedEventArgs e) {
			DockHost searchContainer = (DockHost)sender;
			DockSite dockSite = searchContainer.DockSite;
			if (dockSite != null) {
				e.CanExecute = dockSite.HasDocuments;
				e.Handled = true;
			}
		}

		private static void OnExecutedActivateNextDockingWindow(object sender, ExecutedRoutedEventArgs e) {
			DockHost searchContainer = (DockHost)sender;
			DockSite dockSite = searchContainer.DockSite;
			if (dockSite != null) {
				dockSite.ActivateNextDocument();
				e.Handled = true;
			}
		}

		private static void OnCanExecuteActivatePreviousDockingWindow(object sender, CanExecuteRoutedEventArgs e) {
			DockHost searchContainer = (DockHost)sender;
			DockSite dockSite = searchContainer.DockSite;
			if (dockSite != null) {
				e.CanExecute = dockSite.HasDocuments;
				e.Handled = true;
			}
		}

		private static void OnExecutedActivatePreviousDockingWindow(object sender, ExecutedRoutedEventArgs e) {
			DockHost searchContainer = (DockHost)sender;
			DockSite dockSite = searchContainer.DockSite;
			if (dockSite != null) {
				dockSite.ActivatePreviousDocument();
				e.Handled = true;
			}
		}

		private static void OnCanExecuteActivatePrimaryDocument(object sender, CanExecuteRoutedEventArgs e) {
			DockHost searchContainer = (DockHost)sender;
			DockSite dockSite = searchContainer.DockSite;
			if (dockSite != null) {
				e.CanExecute = dockSite.HasFocusableWorkspaceContent;
				e.Handled = true;
			}
		}

		private static void OnExecutedActivatePrimaryDocument(object sender, ExecutedRoutedEventArgs e) {
			DockHost searchContainer = (DockHost)sender;
			DockSite dockSite = searchContainer.DockSite;
			if (dockSite != null) {
				dockSite.ActivatePrimaryDocument();
				e.Handled = true;
			}
		}

		private static void OnCanExecuteClosePrimaryDocument(object sender, CanExecuteRoutedEventArgs e) {
			DockHost searchContainer = (DockHost)sender;
			DockSite dockSite = searchContainer.DockSite;
			if (dockSite != null) {
				e.CanExecute = dockSite.HasDocuments;
				e.Handled = true;
			}
		}

		private static void OnExecutedClosePrimaryDocument(object sender, ExecutedRoutedEventArgs e) {
			DockHost searchContainer = (DockHost)sender;
			DockSite dockSite = searchContainer.DockSite;
			if (dockSite != null) {
				dockSite.ClosePrimaryDocument();
				e.Handled = true;
			}
		}

		/// <summary>
		/// Handles the hooking and unhooking of the direct assocation between a <see cref="DockHost" /> and the <see cref="DockingWindow" />.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">An <see cref="DependencyPropertyChangedEventArgs" /> that contains the event data.</param>
		private static void OnDockHostChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			DockHost newDockHost = (e.NewValue as DockHost);
			if (newDockHost != null)
				newDockHost.SetDockHost(sender);
		}

		/// <summary>
		/// Passes the state of the current <see cref="DockHost" /> on to the specified object.
		/// </summary>
		/// <param name="dependencyObject">The <see cref="DependencyObject" /> to assign.</param>
		private void SetDockHost(DependencyObject dependencyObject) {

			// Ignore other dock hosts
			if (dependencyObject is DockHost)
				return;

			// Track the window state
			DockingWindowState state = DockingWindow.GetState(this);
			DockSite.TrackWindowState(dependencyObject, state);
		}

		/// <summary>
		/// Arranges the content of the <see cref="DockingWindow" />.
		/// </summary>
		/// <param name="finalSize">The size the control should use to arrange its child elements.</param>
		/// <returns>The actual size that is used after the element is arranged in layout.</returns>
		protected override Size ArrangeOverride(Size finalSize) {
			Size result = base.ArrangeOverride(finalSize);

			// Force a new size so the contents can update their window size property
			if (!DockingHelper.IsZeroSize(finalSize)) {
				UIElement content = (Content as UIElement);
				if (content != null) {
					if (!DockingHelper.IsZeroSize(content.RenderSize)) {
						DockSite.SetControlSize(content, content.RenderSize);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Returns the <see cref="DockHost" /> associated with the specified object.
		/// </summary>
		/// <param name="obj">The source element used to find the associated <see cref="DockHost" /> object.</param>
		/// <returns>The associated <see cref="DockHost" /> from the specified object.</returns>
		public static DockHost GetDockHost(DependencyObject obj) {
			if (obj == null)
				throw new ArgumentNullException("obj");

			return (DockHost)obj.GetValue(DockHostProperty);
		}

		/// <summary>
		/// Assigns the value of <see cref="DockHost" /> to the specified object.
		/// </summary>
		/// <param name="obj">The attached object.</param>
		/// <param name="value">The object containing the value.</param>
		private static void SetDockHost(DependencyObject obj, DockHost value) {
			if (obj == null)
				throw new ArgumentNullException("obj");

			obj.SetValue(DockHostPropertyKey, value);
		}

		/// <summary>
		/// Gets or sets the associated <see cref="DockSite" />.
		/// </summary>
		public DockSite DockSite {
			get { return DockSite.GetDockSite(this); }
			internal set { DockSite.AttachDockSite(this, value); }
		}

		/// <summary>
		/// Responds to a change to the <see cref="ContentControl.Content" /> property.
		/// </summary>
		/// <param name="oldContent">The old content.</param>
		/// <param name="newContent">The new content.</param>
		protected override void OnContentChanged(object oldContent, object newContent) {
			base.OnContentChanged(oldContent, newContent);
			if (newContent != null) {
				UIElement uiElement = (Content as UIElement);
				if (uiElement != null) {
					if (!DockingHelper.IsZeroSize(this.RenderSize)) {
						DockSite.SetControlSize(uiElement, this.RenderSize);
					}
				}
			}
		}

		/// <summary>
		/// Invoked before an unhandled <see cref="Keyboard.PreviewGotKeyboardFocus" /> attached event reaches an element in its route that is derived from this class. Implement this method to add class handling for this event.
		/// </summary>
		/// <param name="e">The <see cref="KeyboardFocusChangedEventArgs" /> that contains the event data.</param>
		protected override void OnPreviewGotKeyboardFocus(KeyboardFocusChangedEventArgs e) {
			base.OnPreviewGotKeyboardFocus(e);

			DockingWindowContainer dockingWindowContainer = (VisualTreeHelperExtended.GetCurrentOrAncestor(e.NewFocus as DependencyObject, typeof(DockingWindowContainer)) as DockingWindowContainer);
			if (dockingWindowContainer != null) {
				DockingWindow dockingWindow = dockingWindowContainer.SelectedWindow;
				DockSite.ActiveWindow = dockingWindow;
				if (dockingWindow == null)
					return;

				// Store last active document window
				if (dockingWindow.State == DockingWindowState.Document) {
					DockSite.LastActiveDocument = dockingWindow;
					return;
				}

				// Store last active tool window
				ToolWindow toolWindow = (dockingWindow as ToolWindow);
				if (toolWindow != null)
					DockSite.LastActiveToolWindow = toolWindow;
			}
			else {
				DockingWindow dockingWindow = (VisualTreeHelperExtended.GetCurrentOrAncestor(e.NewFocus as DependencyObject, typeof(DockingWindow)) as DockingWindow);
				if (dockingWindow != null)
					DockSite.ActiveWindow = dockingWindow;
				else
					DockSite.ActiveWindow = null;
			}
		}

		/// <summary>
		/// Invoked before an unhandled <see cref="Keyboard.PreviewKeyDown" /> attached event reaches an element in its route that is derived from this class. Implement this method to add class handling for this event.
		/// </summary>
		/// <param name="e">The <see cref="KeyEventArgs" /> that contains the event data.</param>
		protected override void OnPreviewKeyDown(KeyEventArgs e) {
			switch (e.Key) {
				case Key.LeftShift:
				case Key.RightShift:
				case Key.LeftCtrl:
				case Key.RightCtrl:
				case Key.LeftAlt:
				case Key.RightAlt: {
						break;
					}
				default: {
						bool isMatch = false;
						ModifierKeys modifiers = Keyboard.Modifiers;
						if ((modifiers != ModifierKeys.None) && (modifiers != ModifierKeys.Shift)) {
							// Check for next document
							foreach (InputGesture inputGesture in DockingCommands.ActivateNextDocument.InputGestures) {
								KeyGesture keyGesture = (inputGesture as KeyGesture);
								if (keyGesture != null) {
									if ((keyGesture.Key == e.Key) && (keyGesture.Modifiers == modifiers)) {
										isMatch = true;
										break;
									}
								}
							}

							// Check for previous document
							if (!isMatch) {
								foreach (InputGesture inputGesture in DockingCommands.ActivatePreviousDocument.InputGestures) {
									KeyGesture keyGesture = (inputGesture as KeyGesture);
									if (keyGesture != null) {
										if ((keyGesture.Key == e.Key) && (keyGesture.Modifiers == modifiers)) {
											isMatch = true;
											break;
										}
									}
								}
							}
						}

						if (!isMatch && (DockSite != null))
							DockSite.InvalidateDockingWindows();
						break;
					}
			}

			base.OnPreviewKeyDown(e);
		}

		/// <summary>
		/// Invoked before an unhandled <see cref="UIElement.PreviewMouseDownEvent" /> routed event reaches an element in its route that is derived from this class. Implement this method to add class handling for this event.
		/// </summary>
		/// <param name="e">The <see cref="T:System.Windows.Input.MouseButtonEventArgs" /> that contains the event data. The event data reports that the mouse button was pressed.</param>
		protected override void OnPreviewMouseDown(MouseButtonEventArgs e) {
			if (DockSite != null)
				DockSite.InvalidateDockingWindows();

			base.OnPreviewMouseDown(e);
		}


	}
}
