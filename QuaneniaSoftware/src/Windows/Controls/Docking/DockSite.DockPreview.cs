/*
 * Drives the drag-and-drop dock preview for a DockSite. On each mouse move, UpdateDockTarget calls
 * HitTestDockTarget, which shows edge guides on the dock host under the cursor and a cross guide
 * on the target beneath it, then hit-tests those guides for a direction. When the target or
 * direction changes, the old preview is hidden and a new one is shown, sized by
 * ComputeGuideBounds. The fields dockHost, focusSource, contentElement and dockDirection carry
 * this state between calls, and ClearDockState resets all of it.
 */
using QuaneniaSoftware.Windows.Controls.Docking.Preview;
using QuaneniaSoftware.Windows.Media;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace QuaneniaSoftware.Windows.Controls.Docking
{
	#region DockSite

	public partial class DockSite
	{
		#region Static Methods

		/// <summary>
		/// Returns the preview rectangle in the target's coordinates. Docking Right with a desired
		/// width of 300 and an arranged width of 400 gives length = min(300, 200) = 200; if the
		/// target's own width is also 400, X = 400 - 200 = 200. Content fills the arranged size at
		/// the origin.
		/// </summary>
		private static Rect ComputeGuideBounds(DependencyObject window, DropResult dropResult)
		{
			var previewMargins = new Rect();
			var isHorizontal = (dropResult.GetDirection() == Direction.Left) || (dropResult.GetDirection() == Direction.Right);
			var isVertical = (dropResult.GetDirection() == Direction.Top) || (dropResult.GetDirection() == Direction.Bottom);

			// Use the parent split container when it is split in the docking direction
			UIElement visual = dropResult.GetTarget();
			// The split container is used only for the preview's size; offsets along the docking
			// axis still come from the target's own size in windowRenderSize.
			var visualParent = LogicalTreeHelper.GetParent(visual) as SplitContainer;
			if (visualParent != null)
			{
				if ((visualParent.Orientation == Orientation.Horizontal) && isHorizontal)
					visual = visualParent;
				else if ((visualParent.Orientation == Orientation.Vertical) && isVertical)
					visual = visualParent;
			}

			// A Workspace is always sized as Docked; other targets use their own docking state to
			// pick the dragged window's desired size.
			var state = (dropResult.GetTarget() is Workspace) ? DockingWindowState.Docked : DockingWindow.GetState(dropResult.GetTarget());
			// RenderSize is only meaningful after an arrange pass, so unarranged elements fall
			// back to GetControlSize.
			var windowRenderSize = dropResult.GetTarget().IsArrangeValid ? dropResult.GetTarget().RenderSize : GetControlSize(dropResult.GetTarget());
			var arrangeRenderSize = visual.IsArrangeValid ? visual.RenderSize : GetControlSize(visual);
			var windowDesiredSize = GetControlSizeForState(window, state);
			double length = 0;

			if (isHorizontal)
			{
				// The preview never takes more than half of the arranged width, even when the
				// window wants more.
				length = System.Math.Min(windowDesiredSize.Width, (arrangeRenderSize.Width / 2));
				previewMargins.Size = new Size(length, arrangeRenderSize.Height);
			}
			else if (isVertical)
			{
				length = System.Math.Min(windowDesiredSize.Height, (arrangeRenderSize.Height / 2));
				previewMargins.Size = new Size(arrangeRenderSize.Width, length);
			}
			else
				previewMargins.Size = arrangeRenderSize;

			// Left and Top keep the origin at 0, so only Right and Bottom need an offset from the
			// far edge.
			if (dropResult.GetDirection() == Direction.Right)
				previewMargins.X = windowRenderSize.Width - length;
			else if (dropResult.GetDirection() == Direction.Bottom)
				previewMargins.Y = windowRenderSize.Height - length;
			return previewMargins;
		}

		#endregion

		/// <summary>
		/// Hides both guide kinds but leaves the drop preview shown by UpdateDockTarget in place.
		/// </summary>
		internal void ResetDockPreview()
		{
			this.SetActiveDockHost(null, null);
			this.SetPreviewTarget(null, null);
		}

		internal void ClearDockState()
		{
			this.ResetDockPreview();
			this.ClearCurrentTarget();
		}

		/// <summary>
		/// Hides the preview rectangle only if a guide host already exists for the element, then
		/// forgets the target and direction.
		/// </summary>
		private void ClearCurrentTarget()
		{
			if (this.contentElement != null)
			{
				DockPreviewHost previewHost;
				if (this.guideHosts.TryGetValue(this.contentElement, out previewHost))
					previewHost.SetPreviewVisible(false);
			}

			this.contentElement = null;
			this.dockDirection = Direction.None;
		}

		/// <summary>
		/// Holding Control skips the guide search. Only the first visible host under the mouse is
		/// checked, and within it only the first eligible target under the mouse gets a cross
		/// guide.
		/// </summary>
		private DropResult HitTestDockTarget(DependencyObject dragSource, DockTargetBase dockStyle, MouseEventArgs e)
		{
			var isDockHostShown = false;
			var isDragTargetShown = false;

			if (!DockingHelper.IsControlKeyDown())
			{
				// Check current DockHosts
				foreach (DockHost host in this.dockHosts)
				{
					if (!DockingHelper.IsWindowVisible(host) || !VisualTreeHelperExtended.IsMouseOver(host, e))
						continue;

					// Show UI
					var result = new List<UIElement>();
					if (dockStyle.CanDockTo(host, Direction.Left))
						result.Add(new DockGuideLeft());
					if (dockStyle.CanDockTo(host, Direction.Top))
						result.Add(new DockGuideTop());
					if (dockStyle.CanDockTo(host, Direction.Right))
						result.Add(new DockGuideRight());
					if (dockStyle.CanDockTo(host, Direction.Bottom))
						result.Add(new DockGuideBottom());
					if (result.Count > 0)
					{
						this.SetActiveDockHost(host, result.ToArray());
						isDockHostShown = true;
					}

					// Check targets within the dock host
					if (isChildPredicate == null)
						isChildPredicate = new Predicate<DependencyObject>(IsDockTargetElement);
					foreach (DependencyObject dragTarget in FindDescendants(host, isChildPredicate, true))
					{
						// The element being dragged can never be its own drop target.
						if ((dragTarget == dragSource) || !(dragTarget is IDockTarget))
							continue;

						bool canDockLeft = dockStyle.CanDockTo(dragTarget, Direction.Left);
						bool canDockTop = dockStyle.CanDockTo(dragTarget, Direction.Top);
						bool canDockRight = dockStyle.CanDockTo(dragTarget, Direction.Right);
						bool canDockBottom = dockStyle.CanDockTo(dragTarget, Direction.Bottom);
						bool canDropWithin = dockStyle.CanDockTo(dragTarget, Direction.Content);
						if (!canDockLeft && !canDockTop && !canDockRight && !canDockBottom && !canDropWithin)
							continue;
						if (!VisualTreeHelperExtended.IsMouseOver(dragTarget, e))
							continue;

						if (canDropWithin)
						{
							var toolWindowContainer = dragTarget as ToolWindowContainer;
							// Hovering a tool window container's title bar means a drop into it,
							// so guides are cleared and the result returns at once.
							if ((toolWindowContainer != null) && toolWindowContainer.IsMouseOverTitleBar(e))
							{
								this.ResetDockPreview();
								return new DropResult(toolWindowContainer, Direction.Content);
							}
						}

						// Show appropriate UI
						var preview = new DockGuideCross();
						preview.IsLeftVisible = canDockLeft;
						preview.IsTopVisible = canDockTop;
						preview.IsRightVisible = canDockRight;
						preview.IsBottomVisible = canDockBottom;
						preview.IsCenterVisible = canDropWithin;
						this.SetPreviewTarget(dragTarget, preview);
						isDragTargetShown = true;
						break;
					}
					break;
				}
			}

			// Guides that were not shown on this pass are hidden, so stale guides disappear when
			// the mouse leaves a host.
			if (!isDockHostShown)
				this.SetActiveDockHost(null, null);
			if (!isDragTargetShown)
				this.SetPreviewTarget(null, null);

			// Check current drop target
			if (this.dockHost != null)
			{
				// Edge guides can only yield side directions; Content from them is ignored. The
				// cross guide below may also return Content.
				var dragResult = this.guideHosts[this.dockHost].HitTest(e);
				if ((dragResult != Direction.None) && (dragResult != Direction.Content))
					return new DropResult(this.dockHost, dragResult);
			}
			if (this.focusSource != null)
			{
				var dragResult = this.guideHosts[this.focusSource].HitTest(e);
				if (dragResult != Direction.None)
					return new DropResult(this.focusSource as UIElement, dragResult);
			}
			return DropResult.None;
		}

		/// <summary>
		/// Does nothing when the target is unchanged. A guide host builds its cross guide once and
		/// reuses it, so visual is ignored after the first call. A non-UIElement value is stored
		/// but shows no guide.
		/// </summary>
		private void SetPreviewTarget(DependencyObject value, UIElement visual)
		{
			if (this.focusSource == value)
				return;

			if (this.focusSource != null)
				this.guideHosts[this.focusSource].SetCrossGuideVisible(false);

			var element = value as UIElement;
			if (element != null)
			{
				var previewHost = this.GetOrCreatePreview(element);
				if (!previewHost.HasCrossGuide())
					previewHost.ShowPreviewGuide(visual);
				previewHost.SetCrossGuideVisible(true);
			}
			this.focusSource = value;
		}

		/// <summary>
		/// Edge guides are built once per host and then only toggled. A null or empty visuals array
		/// still records the host but shows nothing.
		/// </summary>
		private void SetActiveDockHost(DockHost value, UIElement[] visuals)
		{
			if (this.dockHost == value)
				return;

			if (this.dockHost != null)
				this.guideHosts[this.dockHost].SetEdgeGuidesVisible(false);

			if ((value != null) && (visuals != null) && (visuals.Length > 0))
			{
				var previewHost = this.GetOrCreatePreview(value);
				if (!previewHost.HasEdgeGuides())
					previewHost.ShowPreviewGuide(visuals);
				previewHost.SetEdgeGuidesVisible(true);
			}
			this.dockHost = value;
		}

		internal DropResult UpdateDockTarget(DependencyObject dragSource, DockTargetBase dockStyle, MouseEventArgs e)
		{
			var dragResult = this.HitTestDockTarget(dragSource, dockStyle, e);
			// Preview work runs only when the target or direction changes, so repeated moves over
			// the same spot leave the preview alone.
			if ((this.contentElement != dragResult.GetTarget()) || (this.dockDirection != dragResult.GetDirection()))
			{
				this.ClearCurrentTarget();
				if (dragResult.GetDirection() != Direction.None)
				{
					this.contentElement = dragResult.GetTarget();
					this.dockDirection = dragResult.GetDirection();
					var previewHost = this.GetOrCreatePreview(this.contentElement);
					// The dragged element supplies the desired size that ComputeGuideBounds caps
					// against the target.
					previewHost.ShowPreview(dockStyle.GetDockElement(this.contentElement, this.dockDirection), ComputeGuideBounds(dragSource, dragResult));
				}
			}
			return dragResult;
		}

		private void InitializeWindowCollections()
		{
			this.documentWindows = new DocumentWindowCollection();
			// Document and tool window collections are wired to different change handlers.
			this.documentWindows.CollectionChanged += this.OnAllWindowsChanged;
			this.toolWindows = new ToolWindowCollection();
			this.toolWindows.CollectionChanged += this.OnWindowsCollectionChanged;
		}

		/// <summary>
		/// Drops the cached window list so the next access rebuilds it.
		/// </summary>
		internal void InvalidateDockingWindows() => this.dockingWindows2 = null;

		#region Internal Methods
		internal List<DependencyObject> FindDockTargets(Predicate<DependencyObject> predicate, bool getTopMostItem)
		{
			var result = new List<DependencyObject>();
			// Walks dock hosts from index 0 when getTopMostItem is true, otherwise in reverse;
			// with three hosts and false, the order is 2, 1, 0.
			var start = getTopMostItem ? 0 : (this.dockHosts.Count - 1);
			var incrementValue = getTopMostItem ? 1 : -1;
			for (var index = start; (index >= 0) && (index < this.dockHosts.Count); index += incrementValue)
				result.AddRange(FindDescendants(this.dockHosts[index], predicate, getTopMostItem));
			return result;
		}
		#endregion
	}
	#endregion
}
