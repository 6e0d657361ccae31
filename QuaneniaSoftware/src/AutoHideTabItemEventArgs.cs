using System.Windows;
using QuaneniaSoftware.Windows.Controls.Docking.Primitives;

/// <summary>
/// Provides event data for an <see cref="AutoHideTabItem"/>.
/// </summary>
internal class AutoHideTabItemEventArgs : QuaneniaSoftware.Windows.ItemRoutedEventArgs<AutoHideTabItem> {

	// Class Methods
	
	/// <summary>
	/// Initializes a new instance of the <see cref="AutoHideTabItemEventArgs"/> class.
	/// </summary>
	/// <param name="item">The <see cref="AutoHideTabItem"/> associated with this event.</param>
	/// <param name="routedEvent">The <see cref="RoutedEvent"/> instance that identifies the routed event.</param>
	/// <param name="source">The object of reference for the event.</param>
	public AutoHideTabItemEventArgs(AutoHideTabItem item, RoutedEvent routedEvent, object source) :
		base(item, routedEvent, source) { }
}
