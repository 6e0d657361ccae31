using QuaneniaSoftware.Windows.Controls.Docking;
using System;
using System.Windows;
using System.Windows.Controls;

namespace QuaneniaSoftware.Windows.Controls.Docking {
	/// <summary>
	/// Represents the event data for a <see cref="DockingWindow" /> context menu event.
	/// </summary>
	public class DockingWindowContextMenuEventArgs : DockingWindowEventArgs {

		private ContextMenu contextMenu;	// The ContextMenu

		/// <summary>
		/// Initializes a new instance of the <see cref="DockingWindowContextMenuEventArgs" /> class.
		/// </summary>
		/// <param name="window">The associated <see cref="DockingWindow" />.</param>
		/// <remarks>This constructor is the same as calling <see cref="DockingWindowContextMenuEventArgs.#ctor(QuaneniaSoftware.Windows.Controls.Docking.DockingWindow,System.Windows.RoutedEvent,System.Object)" /> with all null arguments.</remarks>
		public DockingWindowContextMenuEventArgs(DockingWindow window)
			: this(window, null, null) {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DockingWindowContextMenuEventArgs" /> class.
		/// </summary>
		/// <param name="window">The associated <see cref="DockingWindow" />.</param>
		/// <param name="routedEvent">The route bound to the event.</param>
		/// <remarks>This constructor is the same as calling <see cref="DockingWindowContextMenuEventArgs.#ctor(QuaneniaSoftware.Windows.Controls.Docking.DockingWindow,System.Windows.RoutedEvent,System.Object)" /> with a null <paramref name="source" /> argument.</remarks>
		public DockingWindowContextMenuEventArgs(DockingWindow window, RoutedEvent routedEvent)
			: this(window, routedEvent, null) {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DockingWindowContextMenuEventArgs" /> class.
		/// </summary>
		/// <param name="window">The associated <see cref="DockingWindow" />.</param>
		/// <param name="routedEvent">The route bound to the event.</param>
		/// <param name="source">The object that raised the event.</param>
		public DockingWindowContextMenuEventArgs(DockingWindow window, RoutedEvent routedEvent, object source)
			: base(window, routedEvent, source) {
		}

		/// <summary>
		/// Gets or sets the associated context menu.
		/// </summary>
		public ContextMenu ContextMenu {
			get { return contextMenu; }
			set { contextMenu = value; }
		}

	}

}
