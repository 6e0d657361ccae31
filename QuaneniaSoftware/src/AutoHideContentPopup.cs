/*
 * Shows auto-hide content, or any other element, in a transparent popup that stays open and is
 * laid over a placement rectangle, then clipped to a working area. Both show methods set the
 * placement target and rectangle before calling UpdatePopupRect. UpdatePopupRect converts the
 * rectangle to screen coordinates and gets a working-area rect from a non-public Popup method. It
 * then shrinks the popup to fit inside that area and shifts the child by the clipped offset.
 */
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media;
using QuaneniaSoftware.Windows.Controls.Docking.Primitives;
using QuaneniaSoftware.Windows.Media;

/// <summary>
/// Represents a popup containing an auto-hiding window or split window container.
/// </summary>
internal class AutoHideContentPopup : Popup {

	// Fields
	private AdornerDecorator adornerDecorator;

	// Class Methods
	
	public AutoHideContentPopup() : this(null) { }

	public AutoHideContentPopup(UIElement child) {
		this.StaysOpen = true;
		this.PopupAnimation = PopupAnimation.None;
		this.AllowsTransparency = true;

		// The popup's Child is always this AdornerDecorator, so hosted content has an adorner
		// layer inside the popup; the content itself goes into the decorator's Child.
		this.adornerDecorator = new AdornerDecorator();
		this.Child = adornerDecorator;

		if (child != null)
			this.adornerDecorator.Child = child;
	}

	/// <summary>
	/// Only the top-left corner is mapped to screen coordinates; the size is kept as given.
	/// </summary>
	private static Rect ConvertRect(UIElement visual, Rect rect) {
		return new Rect(visual.PointToScreen(rect.Location), rect.Size);
	}

	private Rect FinalizeRect(Rect workingAreaRect) {
		// Looks up a non-public instance method of Popup by name through reflection and invokes it
		// with the screen rect, returning its Rect result.
		MethodInfo method = typeof(Popup).GetMethod(Module.ApplyXorSwap("", 17), BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.InvokeMethod);
		return (Rect)method.Invoke(this, new object[] { workingAreaRect });
	}

	internal void ShowAutoHideContent(AutoHidePopup popup) {
		// An existing ContentPresenter is reused; any other child, such as the element passed to
		// the constructor, is replaced.
		ContentPresenter contentPresenter = this.adornerDecorator.Child as ContentPresenter;
		if (contentPresenter == null) {
			contentPresenter = new ContentPresenter();
			this.adornerDecorator.Child = contentPresenter;
		}
		contentPresenter.Content = popup;

		this.PlacementTarget = popup.DockSite.AutoHideHost;
		this.PlacementRectangle = popup.DockSite.AutoHideHost.ContentAreaBounds;
		this.Placement = PlacementMode.Relative;
		// The content is sized to the host's full content area before any clipping is applied.
		popup.Width = this.PlacementRectangle.Width;
		popup.Height = this.PlacementRectangle.Height;
		
		this.UpdatePopupRect();
	}

	internal void ShowForTarget(UIElement child) {
		this.PlacementTarget = child;
		// The rectangle covers the target's whole render size at the target's own origin.
		this.PlacementRectangle = new Rect(new Point(), child.RenderSize);
		this.Placement = PlacementMode.Relative;

		this.UpdatePopupRect();
	}

	private void UpdatePopupRect() {
		double newWidth = this.PlacementRectangle.Width;
		double newHeight = this.PlacementRectangle.Height;
		double horizontalOffset = 0;
		double verticalOffset = 0;

		Rect elementRect = ConvertRect(this.PlacementTarget, this.PlacementRectangle);
		Rect workingAreaRect = FinalizeRect(elementRect);

		// Example: element X is -50 and working-area X is 0, so the offset is -50 and a 400-wide
		// popup becomes 350 wide; the child is later translated by -50.
		if (elementRect.X < workingAreaRect.X) {
			// LEFT
			horizontalOffset = elementRect.X - workingAreaRect.X;
			newWidth += horizontalOffset;
		}

		if (elementRect.Right > workingAreaRect.Right) {
			// RIGHT
			newWidth -= elementRect.Right - workingAreaRect.Right;
		}

		// Top and bottom clip the height the same way that left and right clip the width.
		if (elementRect.Y < workingAreaRect.Y) {
			// TOP
			verticalOffset = elementRect.Y - workingAreaRect.Y;
			newHeight += verticalOffset;
		}

		if (elementRect.Bottom > workingAreaRect.Bottom) {
			// BOTTOM
			newHeight -=  elementRect.Bottom - workingAreaRect.Bottom;
		}

		// Only for the auto-hide host is the decorator pinned to the unclipped size, so the
		// content keeps its full size while the popup shrinks.
		if (this.PlacementTarget is AutoHideHost) {
			this.adornerDecorator.Width = this.PlacementRectangle.Width;
			this.adornerDecorator.Height = this.PlacementRectangle.Height;
		}

		// Child must already be set, either by the constructor or by an earlier
		// ShowAutoHideContent, before ShowForTarget reaches this line.
		adornerDecorator.Child.RenderTransform = new TranslateTransform(horizontalOffset, verticalOffset);

		this.Width = newWidth;
		this.Height = newHeight;

		this.IsOpen = true;

		// After opening, the decorator's visual root, if it is a FrameworkElement, gets the same
		// clipped size and a synchronous layout pass.
		FrameworkElement element = VisualTreeHelperExtended.GetRoot(this.adornerDecorator) as FrameworkElement;
		if (element != null) {
			element.Width = newWidth;
			element.Height = newHeight;
			element.InvalidateMeasure();
			element.InvalidateArrange();
			element.UpdateLayout();
		}
	}
}
