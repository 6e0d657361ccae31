/*
 * A drag preview that lives as an overlay element on the dock site found from a given element and
 * follows the mouse while a docking window is dragged. SetupByControl sizes the preview, computes
 * the cursor offset and adds it to the overlay; StartPreview then captures the mouse on the dock
 * site and hooks mouse and keyboard handlers. Each mouse move updates the anchor and raises
 * Moving; mouse up, lost capture, Escape or a handler's cancel all funnel into EndPreview, which
 * unhooks everything, raises ExitMove and removes the overlay. Anchor, Offset and PreviewSize
 * changes reposition the element on its canvas.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using QuaneniaSoftware.Windows.Controls.Docking.Preview;
using QuaneniaSoftware.Windows.Controls.Docking;

internal class DockPreviewWindow : Decorator, IPreviewWindow
{
	/// <summary>
	/// Resolved once in the constructor and may be null, in which case StartPreview returns false
	/// and setup skips adding the overlay.
	/// </summary>
	private DockSite dockSite;

	/// <summary>
	/// Kept so that the same element is unhooked later even if keyboard focus has moved during the
	/// drag.
	/// </summary>
	private IInputElement focusedElement;

	/// <summary>
	/// Reset to false at the end of StartPreview; set on the first mouse move, so
	/// WindowDraggedEvent is raised only when the pointer actually moved.
	/// </summary>
	private bool isDragging;

	public static readonly DependencyProperty OffsetProperty;

	public static readonly DependencyProperty IsActiveProperty;

	public static readonly DependencyProperty AnchorProperty;

	public static readonly DependencyProperty PreviewSizeProperty;

	private EventHandler<DockingPreviewEventArgs> enterMove;

	private EventHandler<DockingPreviewEventArgs> exitMove;

	private EventHandler<DockingPreviewEventArgs> moving;

	event EventHandler<DockingPreviewEventArgs> IPreviewWindow.EnterMove
	{
		// Synchronized locks on this instance, so concurrent subscribe and unsubscribe calls on
		// the same window are serialized.
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			enterMove += value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			enterMove -= value;
		}
	}

	event EventHandler<DockingPreviewEventArgs> IPreviewWindow.ExitMove
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			exitMove += value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			exitMove -= value;
		}
	}

	event EventHandler<DockingPreviewEventArgs> IPreviewWindow.Moving
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			moving += value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			moving -= value;
		}
	}

	public DockPreviewWindow(DependencyObject element)
	{
		dockSite = QuaneniaSoftware.Windows.Controls.Docking.DockSite.GetDockSite(element);
	}

	Size IPreviewWindow.DesiredSize
	{
		get
		{
			return PreviewSize();
		}
	}

	Point IPreviewWindow.Location
	{
		get
		{
			Point location;
			Size size;
			// The size output is not needed here; location is anchor minus offset, e.g. anchor
			// (300,200) and offset (40,10) give (260,190).
			GetBounds(out location, out size);
			return location;
		}
	}

	private void AttachKeyboardHandler()
	{
		focusedElement = Keyboard.FocusedElement;
		if (focusedElement == null)
		{
			return;
		}
		focusedElement.PreviewKeyDown += OnFocusedElementPreviewKeyDown;
	}

	private void RemoveFromDockSite()
	{
		if (dockSite != null)
		{
			dockSite.RemoveOverlayElement(this);
		}
	}

	private void DetachKeyboardHandler()
	{
		if (focusedElement == null)
		{
			return;
		}
		focusedElement.PreviewKeyDown -= OnFocusedElementPreviewKeyDown;
		focusedElement = null;
	}

	private void GetBounds(out Point location, out Size size)
	{
		location = Anchor();
		location.Offset(0.0 - Offset().X, 0.0 - Offset().Y);
		size = PreviewSize();
	}

	private void OnFocusedElementPreviewKeyDown(object sender, KeyEventArgs e)
	{
		Key key = e.Key;
		// Escape on key down is marked handled and ends the preview as cancelled.
		if (key == Key.Escape)
		{
			if (!e.IsDown)
			{
				return;
			}
			e.Handled = true;
			SetDragging(true);
			return;
		}
		// Only a Ctrl key press re-raises Moving, built with a fresh mouse event and timestamp 0,
		// so listeners can re-evaluate while the pointer stands still.
		switch (key)
		{
		case Key.LeftCtrl:
		case Key.RightCtrl:
			break;
		default:
			return;
		}
		DockingPreviewEventArgs args = new DockingPreviewEventArgs(new MouseEventArgs(Mouse.PrimaryDevice, 0), false);
		if (moving != null)
		{
			moving(this, args);
		}
		// A listener asks to stop by setting Cancel; otherwise the drag continues.
		if (!args.Cancel)
		{
			return;
		}
		EndPreview(args);
	}

	private static void OnIsActivePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		DockPreviewWindow window = (DockPreviewWindow)d;
		window.UpdateVisibility();
	}

	private static void OnPositionPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		DockPreviewWindow window = (DockPreviewWindow)d;
		window.UpdatePosition();
	}

	private void OnDockSiteLostMouseCapture(object sender, MouseEventArgs e)
	{
		// Losing capture is treated as a cancelled end rather than a drop.
		EndPreview(new DockingPreviewEventArgs(e, true));
	}

	private void OnDockSiteMouseMove(object sender, MouseEventArgs e)
	{
		if (!isDragging)
		{
			isDragging = true;
			DockSite().RaiseEvent(new RoutedEventArgs(QuaneniaSoftware.Windows.Controls.Docking.DockSite.WindowDraggingEvent, this));
		}
		UpdateAnchor(e);
		DockingPreviewEventArgs args = new DockingPreviewEventArgs(e, false);
		if (moving != null)
		{
			moving(this, args);
		}
		if (!args.Cancel)
		{
			return;
		}
		EndPreview(args);
	}

	private void OnDockSiteMouseUp(object sender, MouseButtonEventArgs e)
	{
		// Mouse up ends the preview without cancel, i.e. as a completed move.
		EndPreview(new DockingPreviewEventArgs(e, false));
	}

	private static void OnPreviewSizePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		DockPreviewWindow window = (DockPreviewWindow)d;
		window.UpdatePosition();
	}

	private void EndPreview(DockingPreviewEventArgs args)
	{
		// Handlers are removed before capture is released, because ReleaseMouseCapture raises
		// LostMouseCapture, which would otherwise call EndPreview again.
		Mouse.RemoveMouseMoveHandler(DockSite(), OnDockSiteMouseMove);
		Mouse.RemoveMouseUpHandler(DockSite(), OnDockSiteMouseUp);
		Mouse.RemoveLostMouseCaptureHandler(DockSite(), OnDockSiteLostMouseCapture);
		DetachKeyboardHandler();
		if (DockSite().IsMouseCaptured)
		{
			DockSite().ReleaseMouseCapture();
		}
		if (exitMove != null)
		{
			exitMove(this, args);
		}
		RemoveFromDockSite();
		if (!isDragging)
		{
			return;
		}
		DockSite().RaiseEvent(new RoutedEventArgs(QuaneniaSoftware.Windows.Controls.Docking.DockSite.WindowDraggedEvent, this));
	}

	private void UpdatePosition()
	{
		// Placing the element at anchor minus offset keeps the cursor at the same point inside the
		// preview as it was on the original control.
		Canvas.SetLeft(this, Anchor().X - Offset().X);
		Canvas.SetTop(this, Anchor().Y - Offset().Y);
		if (dockSite != null)
		{
			// The overlay host must re-arrange for the new Canvas coordinates to take effect.
			dockSite.InvalidateArrange();
		}
	}

	private void UpdateAnchor(MouseEventArgs e)
	{
		Point position = e.GetPosition(DockSite());
		SetAnchor(position);
	}

	private void UpdateVisibility()
	{
		UpdatePosition();
		// Repositions first so the preview does not appear at a stale location when it becomes
		// visible.
		Visibility = ((IPreviewWindow)this).IsActive ? Visibility.Visible : Visibility.Collapsed;
	}

	protected override Size ArrangeOverride(Size arrangeSize)
	{
		return base.ArrangeOverride(arrangeSize);
	}

	public Point Offset()
	{
		return (Point)GetValue(OffsetProperty);
	}

	public void SetOffset(Point value)
	{
		SetValue(OffsetProperty, value);
	}

	public DockSite DockSite()
	{
		return dockSite;
	}

	bool IPreviewWindow.IsActive
	{
		get
		{
			return (bool)GetValue(IsActiveProperty);
		}
		set
		{
			SetValue(IsActiveProperty, value);
		}
	}

	public Point Anchor()
	{
		return (Point)GetValue(AnchorProperty);
	}

	public void SetAnchor(Point value)
	{
		SetValue(AnchorProperty, value);
	}

	/// <summary>
	/// The child is measured, but the desired size reported is always the stored PreviewSize,
	/// whatever the child asks for.
	/// </summary>
	protected override Size MeasureOverride(Size constraint)
	{
		base.MeasureOverride(constraint);
		return PreviewSize();
	}

	public void SetupByControl(FrameworkElement control, FrameworkElement previewElement)
	{
		Child = previewElement;
		SetAnchor(new Point(0.0, 0.0));
		// Starts from the size the control would have when undocked.
		SetPreviewSize(QuaneniaSoftware.Windows.Controls.Docking.DockSite.GetControlSizeForState(control, DockingWindowState.Undocked));
		// A rafting target for a tool window or container also gets window chrome: two vertical
		// border widths added to the width, and two horizontal border heights plus a small caption
		// height added to the height.
		if (previewElement is ToolWindowRaftingDropTarget && (control is ToolWindow || control is ToolWindowContainer))
		{
			Size size = PreviewSize();
			SetPreviewSize(new Size(size.Width + SystemParameters.ResizeFrameVerticalBorderWidth * 2.0, size.Height + SystemParameters.ResizeFrameHorizontalBorderHeight * 2.0 + SystemParameters.SmallCaptionHeight));
		}
		Point position = Mouse.GetPosition(control);
		// The offset is capped at the preview size, e.g. a mouse at (500,20) over a control whose
		// preview is 320x240 gives offset (320,20), so the cursor never lies past the preview's
		// right or bottom edge.
		SetOffset(new Point(Math.Min(position.X, PreviewSize().Width), Math.Min(position.Y, PreviewSize().Height)));
		PreviewControl previewControl = previewElement as PreviewControl;
		// A preview control with its own values overrides both the computed size and the offset.
		if (previewControl != null && previewControl.UsePreviewValues)
		{
			SetPreviewSize(previewControl.Size);
			SetOffset(previewControl.CursorShift);
		}
		if (dockSite == null)
		{
			return;
		}
		dockSite.AddOverlayElement(this);
	}

	public void SetupByWindow(Window window, FrameworkElement previewElement)
	{
		throw new NotSupportedException();
	}

	public Size PreviewSize()
	{
		return (Size)GetValue(PreviewSizeProperty);
	}

	public void SetPreviewSize(Size value)
	{
		SetValue(PreviewSizeProperty, value);
	}

	public bool StartPreview()
	{
		if (DockSite() == null)
		{
			return false;
		}
		if (!DockSite().CaptureMouse())
		{
			return false;
		}
		// Handlers are attached only after capture succeeds, so a failed capture leaves nothing to
		// unhook.
		Mouse.AddMouseMoveHandler(DockSite(), OnDockSiteMouseMove);
		Mouse.AddMouseUpHandler(DockSite(), OnDockSiteMouseUp);
		Mouse.AddLostMouseCaptureHandler(DockSite(), OnDockSiteLostMouseCapture);
		AttachKeyboardHandler();
		DockingPreviewEventArgs args = new DockingPreviewEventArgs(false);
		// The anchor is set before EnterMove so listeners see the starting position.
		UpdateAnchor(args.MouseEventArgs);
		if (enterMove != null)
		{
			enterMove(this, args);
		}
		// If an EnterMove listener cancels, the preview is torn down at once and false is
		// returned.
		if (!args.Cancel)
		{
			UpdateVisibility();
		}
		else
		{
			EndPreview(args);
		}
		isDragging = false;
		return !args.Cancel;
	}

	public void SetDragging(bool cancel)
	{
		EndPreview(new DockingPreviewEventArgs(cancel));
	}

	static DockPreviewWindow()
	{
		int num = 14;
		// Offset and Anchor share one callback because either one moves the element; IsActive
		// defaults to true and PreviewSize to Size.Empty.
		OffsetProperty = DependencyProperty.Register(Module.ApplyXorSwap("", num), typeof(Point), typeof(DockPreviewWindow), new FrameworkPropertyMetadata(default(Point), OnPositionPropertyChanged));
		IsActiveProperty = DependencyProperty.Register(Module.ApplyXorSwap("", num), typeof(bool), typeof(DockPreviewWindow), new FrameworkPropertyMetadata(true, OnIsActivePropertyChanged));
		AnchorProperty = DependencyProperty.Register(Module.ApplyXorSwap("", num), typeof(Point), typeof(DockPreviewWindow), new FrameworkPropertyMetadata(default(Point), OnPositionPropertyChanged));
		PreviewSizeProperty = DependencyProperty.Register(Module.ApplyXorSwap("", num), typeof(Size), typeof(DockPreviewWindow), new FrameworkPropertyMetadata(Size.Empty, OnPreviewSizePropertyChanged));
	}
}
