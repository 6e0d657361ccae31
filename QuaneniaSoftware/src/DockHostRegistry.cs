/*
 * Keeps the dock hosts and a single auto-hide host found from registered elements, and raises
 * LayoutChanged on all of them together.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using QuaneniaSoftware.Windows.Controls.Docking;
using QuaneniaSoftware.Windows.Controls.Docking.Primitives;

/// <summary>
/// Tracks dock hosts and the auto-hide host and raises their layout change notifications.
/// </summary>
internal class DockHostRegistry {

    // Fields
    private AutoHideHost host;
	/// <summary>
	/// Keyed by UniqueId, so registering an element whose dock host is already known replaces that
	/// entry instead of adding a duplicate.
	/// </summary>
	private Dictionary<Guid, DockHost> dockHosts = new Dictionary<Guid, DockHost>();

	internal void RaiseLayoutChanged() {
		foreach (DockHost dockHost in this.dockHosts.Values)
			dockHost.RaiseEvent(new RoutedEventArgs(DockHost.LayoutChangedEvent, dockHost));

		// The auto-hide host is raised last, and only once one has been registered.
		if (this.host == null)
			return;

		this.host.RaiseEvent(new RoutedEventArgs(AutoHideHost.LayoutChangedEvent, this.host));
	}

	internal void RegisterDockHost(DependencyObject item) {
		if (item == null)
			return;

		DockHost newDockHost = DockHost.GetDockHost(item);
		if (newDockHost != null)
			this.dockHosts[newDockHost.UniqueId] = newDockHost;
		// Only one auto-hide host is kept; a later registration replaces the earlier one.
		AutoHideHost newHost = AutoHideHost.GetAutoHideHost(item);
		if (newHost != null)
			this.host = newHost;
	}
}
