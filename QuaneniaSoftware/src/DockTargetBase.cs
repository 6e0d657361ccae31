/*
 * Base class for docking strategies. Its query and element methods throw NotImplementedException
 * unless a subclass overrides them, and a static check reports whether an element may be attached.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using QuaneniaSoftware.Products.Docking;
using QuaneniaSoftware.Windows.Controls.Docking;

/// <summary>
/// Represents the base for all supported docking strategies.
/// </summary>
internal class DockTargetBase {

	// Class Methods

	internal virtual bool CanDockTo(DependencyObject dependencyObject, Direction direction) {
		throw new NotImplementedException(SR.GetString(SRName.DockStrategies_MethodNotOverridden, new object[] { "IDockStrategy.Dock(dependencyObject, direction)" }));
	}

	/// <summary>
	/// The DependencyObject and DockHost overloads are separate virtuals, so a subclass must
	/// override whichever one its callers resolve to.
	/// </summary>
	internal virtual bool CanDockTo(DockHost dependencyObject, Direction direction) {
		throw new NotImplementedException(SR.GetString(SRName.DockStrategies_MethodNotOverridden, new object[] { "IDockStrategy.Dock(dependencyObject, direction)" }));
	}

	internal virtual UIElement GetDockElement(UIElement element, Direction direction) {
		throw new NotImplementedException(SR.GetString(SRName.DockStrategies_MethodNotOverridden, new object[] { "IDockStrategy.Finalize(element, direction)" }));
	}

	internal static bool IsAttachable(DependencyObject dependencyObject) {
		DockingWindow dockingWindow = dependencyObject as DockingWindow;
		DockingWindowContainer container = dependencyObject as DockingWindowContainer;

		// A container's CanAttach is checked first, and a DockingWindow uses CanAttachResolved;
		// anything else, including null, is not attachable.
		if (container != null)
			return (container.CanAttach);
		else if (dockingWindow != null)
			return (dockingWindow.CanAttachResolved);
		else
			return false;
	}
}
