/*
 * Static helpers for docking code: binding creation, conversion between device and
 * device-independent units through an HwndSource, mapping Dock to Direction, rounding, estimating
 * window size, capturing an element as a bitmap, and checks of keyboard and window state. The
 * methods are independent and keep no state.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using QuaneniaSoftware.Windows.Controls.Docking;
using QuaneniaSoftware.Windows.Controls.Docking.Primitives;

/// <summary>
/// Provides internal utility methods.
/// </summary>
internal static class DockingHelper {

	internal static Binding CreateBinding(object source, DependencyProperty property) {
		return CreateBinding(source, property, BindingMode.Default);
	}

	internal static Binding CreateBinding(object source, DependencyProperty property, BindingMode bindingMode) {
		Binding binding = new Binding();
		binding.Source = source;
		// A null property leaves the path unset, so the binding targets the source object itself.
		if (property != null)
			binding.Path = new PropertyPath(property);
		binding.Mode = bindingMode;
		return binding;
	}

	internal static Point FromDevicePoint(HwndSource hwndSource, Point visualPoint) {
		// TransformFromDevice removes the DPI scale; for example, at 144 DPI a device point of
		// 150,75 becomes 100,50.
		return hwndSource.CompositionTarget.TransformFromDevice.Transform(visualPoint);
	}

	internal static Size FromDeviceSize(HwndSource hwndSource, Size visualSize) {
		// Casting the Size through Point applies the same scale to both width and height.
		return (Size)FromDevicePoint(hwndSource, (Point)visualSize);
	}

	internal static Direction ToDirection(Dock dock) {
		switch (dock) {
			case Dock.Left:
				return Direction.Left;
			case Dock.Top:
				return Direction.Top;
			case Dock.Right:
				return Direction.Right;
			// Dock.Bottom and any value outside the named cases map to Bottom.
			default:
				return Direction.Bottom;
		}
	}

	internal static int RoundToInt(double value) {
		// Math.Round rounds halves to even, so 2.5 becomes 2 and 3.5 becomes 4; Convert.ToInt32
		// throws on values outside the int range.
		return Convert.ToInt32(Math.Round(value));
	}

	/// <summary>
	/// Returns the anticipated size of the <see cref="DockingWindow"/> control based on
	/// its current state.
	/// </summary>
	public static Size GetWindowSize(DockingWindow window) {
		// Starts empty so that, when there is no parent container, IsZeroSize triggers the
		// DockSite fallback.
		Size controlSize = Size.Empty;
		DockingWindowContainer parentContainer = window.ParentContainer;
		if (parentContainer != null) {
			// Prefers the layout slot of visible selected content, then that content's render
			// size, then the whole container's render size.
			if ((parentContainer.SelectedUIContent != null) && parentContainer.SelectedUIContent.IsVisible) {
				if (parentContainer.SelectedUIContent is FrameworkElement) {
					Rect slot = LayoutInformation.GetLayoutSlot(parentContainer.SelectedUIContent as FrameworkElement);
					controlSize = slot.Size;
				}
				else
					controlSize = parentContainer.SelectedUIContent.RenderSize;
			}
			else
				controlSize = parentContainer.RenderSize;
		}

		if (IsZeroSize(controlSize))
			controlSize = DockSite.GetControlSize(window);

		// For auto-hide windows the extent across the dock edge comes from DockSite: width for
		// Left or Right, height for Top or Bottom, and the other dimension is kept.
		if (DockingWindow.GetState(window) == DockingWindowState.AutoHide) {
			Dock dock = AutoHideHost.GetAutoHideHost(window).GetDock(window);
			Size size = DockSite.GetControlSize(window);
			if (dock == Dock.Left || dock == Dock.Right)
				controlSize.Width = size.Width;
			else
				controlSize.Height = size.Height;
		}
		return controlSize;
	}

	internal static Image CaptureImage(FrameworkElement element) {
		bool isNCWindow = (element is Window);
		Rect bitmapSourceRect = new Rect(0, 0, element.ActualWidth, element.ActualHeight);
		// For a Window the rect leaves out both vertical resize borders, both horizontal borders
		// and the small caption; for example, a width of 800 with 4-pixel borders gives 792.
		if (isNCWindow)
			bitmapSourceRect = new Rect(SystemParameters.ResizeFrameVerticalBorderWidth, SystemParameters.ResizeFrameHorizontalBorderHeight + SystemParameters.SmallCaptionHeight, bitmapSourceRect.Width - 2 * SystemParameters.ResizeFrameVerticalBorderWidth, bitmapSourceRect.Height - 2 * SystemParameters.ResizeFrameHorizontalBorderHeight - SystemParameters.SmallCaptionHeight);
		// Dimensions are truncated to whole pixels, and the bitmap is rendered at 96 DPI.
		RenderTargetBitmap bitmap = new RenderTargetBitmap((int)bitmapSourceRect.Width, (int)bitmapSourceRect.Height, 96d, 96d, PixelFormats.Default);
		bitmap.Render(element);
		Image image = new Image();
		image.Source = bitmap;
		image.Width = bitmapSourceRect.Width;
		image.Height = bitmapSourceRect.Height;
		image.UpdateLayout();
		return image;
	}

	internal static bool IsControlKeyDown() {
		return (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl));
	}

	internal static bool IsZeroSize(Size size) {
		return (size.IsEmpty || ((size.Width == 0) && (size.Height == 0)));
	}

	internal static bool IsFiniteValue(double value) {
		return (!double.IsInfinity(value) && !double.IsNaN(value));
	}

	internal static bool IsWindowActive(DependencyObject element) {
		// Browser-hosted content and elements without a parent Window count as active.
		if (BrowserInteropHelper.IsBrowserHosted) return true;
		Window parentWindow = Window.GetWindow(element);
		if (parentWindow != null) {
			return parentWindow.IsActive;
		}
		else {
			return true;
		}
	}

	internal static bool IsWindowVisible(DependencyObject element) {
		if (BrowserInteropHelper.IsBrowserHosted) return true;
		Window parentWindow = Window.GetWindow(element);
		if (parentWindow != null) {
			return parentWindow.IsVisible;
		}
		else {
			return true;
		}
	}

	internal static Point ToDevicePoint(HwndSource hwndSource, Point devicePoint) {
		return hwndSource.CompositionTarget.TransformToDevice.Transform(devicePoint);
	}

	internal static Size ToDeviceSize(HwndSource hwndSource, Size deviceSize) {
		return (Size)ToDevicePoint(hwndSource, (Point)deviceSize);
	}

	internal static void ResetKeyboardFocus(DependencyObject element) {
		if (element == null)
			return;
		if (BrowserInteropHelper.IsBrowserHosted)
			return;
		// Nothing changes unless keyboard focus is within the element.
		if (!(bool)element.GetValue(UIElement.IsKeyboardFocusWithinProperty))
			return;

		Window parentWindow = Window.GetWindow(element);
		// Clearing the window's focused element as well as keyboard focus means the window's focus
		// scope no longer records the element.
		if (parentWindow != null)
			FocusManager.SetFocusedElement(parentWindow, null);
		Keyboard.Focus(null);
	}

	internal static int ToIntOrMax(double value) {
		// Infinite or NaN values map to int.MaxValue, and finite values are rounded.
		return (IsFiniteValue(value) ? RoundToInt(value) : 0x7fffffff);
	}
}
