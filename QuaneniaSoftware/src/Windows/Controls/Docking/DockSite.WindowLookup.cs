using QuaneniaSoftware.Windows.Data;
using System;
using System.Windows;
using System.Windows.Controls;

namespace QuaneniaSoftware.Windows.Controls.Docking {

	/// <summary>
	/// Represents a docking site housing a <see cref="Workspace" />, <see cref="ToolWindow" /> instances, and other <see cref="DockingWindow" /> instances.
	/// </summary>
	public partial class DockSite : Control, IDockTarget {

		/// <summary>
		/// Finds the docking window that precedes the specified window.
		/// </summary>
		/// <param name="window">The starting window.</param>
		/// <returns>The preceding <see cref="DockingWindow" />; otherwise, <see langword="null" />.</returns>
		public DockingWindow FindPreviousDocument(DockingWindow window) {
			this.EnsureWindowOrder();

			int index = dockingWindows2.IndexOf(window);
			if (index == -1)
				return null;

			if (index > 0)
				return dockingWindows2[index - 1];

			return null;
		}

		/// <summary>
		/// Gets the <see cref="DockingWindow" /> that has the specified <see cref="Guid" />.
		/// </summary>
		/// <param name="uniqueId">The identifier of the window to return.</param>
		/// <returns>The matching <see cref="DockingWindow" />.</returns>
		public DockingWindow GetDockingWindow(Guid uniqueId) {
			DockingWindow window = toolWindows[uniqueId];
			if (window != null)
				return window;

			return documentWindows[uniqueId];
		}

		/// <summary>
		/// Gets the <see cref="DockingWindow" /> that has the specified unique name.
		/// </summary>
		/// <param name="name">The name of the window to return.</param>
		/// <returns>The matching <see cref="DockingWindow" />.</returns>
		public DockingWindow GetDockingWindow(string name) {
			DockingWindow window = toolWindows[name];
			if (window != null)
				return window;

			return documentWindows[name];
		}

		/// <summary>
		/// Gets whether the <see cref="DockSite" /> has an auto-hide manager.
		/// </summary>
		public bool HasMdi {
			get { return (autoHideManager != null); }
		}

		/// <summary>
		/// Gets the collection of all <see cref="ToolWindow" /> instances.
		/// </summary>
		public ToolWindowCollection ToolWindows {
			get { return toolWindows; }
		}

		/// <summary>
		/// Gets the <see cref="Workspace" />.
		/// </summary>
		public Workspace Workspace {
			get { return workspace; }
		}

		/// <summary>
		/// Returns whether the specified value is a double that is greater than or equal to two.
		/// </summary>
		/// <param name="value">The value to validate.</param>
		/// <returns><see langword="true" /> if the value is valid; otherwise, <see langword="false" />.</returns>
		private static bool IsAtLeastTwo(object value) {
			return ValidationHelper.ValidateDoubleIsGreaterThanOrEqual(value, 2d);
		}

		/// <summary>
		/// Returns whether the specified element is a dock target candidate.
		/// </summary>
		/// <param name="element">A <see cref="DependencyObject" />.</param>
		/// <returns><see langword="true" /> if the specified element is a dock target candidate; otherwise, <see langword="false" />.</returns>
		private static bool IsDockTargetCandidate(DependencyObject element) {
			return IsDockTarget(element);
		}

		/// <summary>
		/// Returns whether the specified element is a docking window or a workspace.
		/// </summary>
		/// <param name="element">A <see cref="DependencyObject" />.</param>
		/// <returns><see langword="true" /> if the specified element is a docking window or a workspace; otherwise, <see langword="false" />.</returns>
		private static bool IsDockingWindowOrWorkspace(DependencyObject element) {
			if ((element is DockingWindow) || (element is Workspace))
				return true;
			return false;
		}

		/// <summary>
		/// Returns whether the specified element is a document window or a workspace.
		/// </summary>
		/// <param name="element">A <see cref="DependencyObject" />.</param>
		/// <returns><see langword="true" /> if the specified element is a document window or a workspace; otherwise, <see langword="false" />.</returns>
		private static bool IsDocumentOrWorkspace(DependencyObject element) {
			if ((element is DocumentWindow) || (element is Workspace))
				return true;
			return false;
		}

		/// <summary>
		/// Closes the rafting windows when the <see cref="DockSite" /> is no longer visible and hosted rafting windows are not used.
		/// </summary>
		/// <param name="newValue">The new value.</param>
		/// <returns>Always <see langword="null" />.</returns>
		private object UnloadWindows(object newValue) {
			if (!IsVisible && !UseHostedRaftingWindowsResolved)
				CloseRaftingWindows(DockingWindowCloseReason.DockSiteUnload);

			return null;
		}

		/// <summary>
		/// Returns whether the specified element is a split container.
		/// </summary>
		/// <param name="element">A <see cref="DependencyObject" />.</param>
		/// <returns><see langword="true" /> if the specified element is a split container; otherwise, <see langword="false" />.</returns>
		private static bool IsSplitContainer(DependencyObject element) {
			return (element is SplitContainer);
		}

		/// <summary>
		/// Resolves the dock target for the specified element and passes on its splitter size.
		/// </summary>
		/// <param name="element">A <see cref="FrameworkElement" />.</param>
		/// <returns>The resolved element; otherwise, <see langword="null" />.</returns>
		private DependencyObject GetOwningContainer(FrameworkElement element) {
			DependencyObject newElement = ResolveDockTarget(element);
			if (newElement != null) {
				SplitContainer.SetSplitterSize(newElement, SplitContainer.GetSplitterSize(element));
			}

			return newElement;
		}

		/// <summary>
		/// Resolves the dock target for the specified object.
		/// </summary>
		/// <param name="newContent">The object to resolve.</param>
		/// <returns>The resolved element; otherwise, <see langword="null" />.</returns>
		private object ResolveOwnerContainer(object newContent) {
			return ResolveDockTarget(newContent as DependencyObject);
		}

		/// <summary>
		/// Returns whether the specified element is a docking window.
		/// </summary>
		/// <param name="element">A <see cref="DependencyObject" />.</param>
		/// <returns><see langword="true" /> if the specified element is a docking window; otherwise, <see langword="false" />.</returns>
		private static bool IsDockingWindow(DependencyObject element) {
			return (element is DockingWindow);
		}

		/// <summary>
		/// Returns whether the specified element is a docking window.
		/// </summary>
		/// <param name="element">A <see cref="DependencyObject" />.</param>
		/// <returns><see langword="true" /> if the specified element is a docking window; otherwise, <see langword="false" />.</returns>
		private static bool IsDockingWindowItem(DependencyObject element) {
			return (element is DockingWindow);
		}

		/// <summary>
		/// Returns whether the specified element is a docking window.
		/// </summary>
		/// <param name="element">A <see cref="DependencyObject" />.</param>
		/// <returns><see langword="true" /> if the specified element is a docking window; otherwise, <see langword="false" />.</returns>
		private static bool IsDockedWindow(DependencyObject element) {
			return (element is DockingWindow);
		}

		/// <summary>
		/// Returns whether the specified element is a docking window.
		/// </summary>
		/// <param name="element">A <see cref="DependencyObject" />.</param>
		/// <returns><see langword="true" /> if the specified element is a docking window; otherwise, <see langword="false" />.</returns>
		private static bool IsAnchoredWindow(DependencyObject element) {
			return (element is DockingWindow);
		}

		/// <summary>
		/// Returns whether the specified element is a docking window.
		/// </summary>
		/// <param name="element">A <see cref="DependencyObject" />.</param>
		/// <returns><see langword="true" /> if the specified element is a docking window; otherwise, <see langword="false" />.</returns>
		private static bool IsFloatingWindow(DependencyObject element) {
			return (element is DockingWindow);
		}

		/// <summary>
		/// Returns whether the specified element is a dock item.
		/// </summary>
		/// <param name="element">A <see cref="DependencyObject" />.</param>
		/// <returns><see langword="true" /> if the specified element is a dock item; otherwise, <see langword="false" />.</returns>
		private static bool IsSecondaryRoot(DependencyObject element) {
			return (element is DockItem);
		}

		/// <summary>
		/// Returns whether the specified element is a dock item.
		/// </summary>
		/// <param name="element">A <see cref="DependencyObject" />.</param>
		/// <returns><see langword="true" /> if the specified element is a dock item; otherwise, <see langword="false" />.</returns>
		private static bool IsPrimaryRoot(DependencyObject element) {
			return (element is DockItem);
		}

		/// <summary>
		/// Returns whether the specified element is a docking window.
		/// </summary>
		/// <param name="element">A <see cref="DependencyObject" />.</param>
		/// <returns><see langword="true" /> if the specified element is a docking window; otherwise, <see langword="false" />.</returns>
		private static bool IsDockingWindowSlot(DependencyObject element) {
			return (element is DockingWindow);
		}

		/// <summary>
		/// Returns whether the specified element is a dockable window.
		/// </summary>
		/// <param name="element">A <see cref="DependencyObject" />.</param>
		/// <returns><see langword="true" /> if the specified element is a dockable window; otherwise, <see langword="false" />.</returns>
		private static bool IsHierarchyRoot(DependencyObject element) {
			return (element is DockableWindow);
		}

	}

}
