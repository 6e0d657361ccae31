using QuaneniaSoftware.Windows.Controls.Docking;
using System;
using System.Windows;

namespace QuaneniaSoftware.Windows.Controls.Docking {
	/// <summary>
	/// Represents the event data for a <see cref="DockingWindow" /> event.
	/// </summary>
	public class DockingWindowEventArgs : QuaneniaSoftware.Windows.CancelRoutedEventArgs {

		private DockingWindow window;	// The DockingWindow

		/// <summary>
		/// Initializes a new instance of the <see cref="DockingWindowEventArgs" /> class.
		/// </summary>
		/// <param name="window">The associated <see cref="DockingWindow" />.</param>
		/// <remarks>This constructor is the same as calling <see cref="DockingWindowEventArgs.#ctor(QuaneniaSoftware.Windows.Controls.Docking.DockingWindow,System.Windows.RoutedEvent,System.Object)" /> with all null arguments.</remarks>
		public DockingWindowEventArgs(DockingWindow window)
			: this(window, null, null) {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DockingWindowEventArgs" /> class.
		/// </summary>
		/// <param name="window">The associated <see cref="DockingWindow" />.</param>
		/// <param name="routedEvent">The route bound to the event.</param>
		/// <remarks>This constructor is the same as calling <see cref="DockingWindowEventArgs.#ctor(QuaneniaSoftware.Windows.Controls.Docking.DockingWindow,System.Windows.RoutedEvent,System.Object)" /> with a null <paramref name="source" /> argument.</remarks>
		public DockingWindowEventArgs(DockingWindow window, RoutedEvent routedEvent)
			: this(window, routedEvent, null) {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DockingWindowEventArgs" /> class.
		/// </summary>
		/// <param name="window">The associated <see cref="DockingWindow" />.</param>
		/// <param name="routedEvent">The route bound to the event.</param>
		/// <param name="source">The object that raised the event.</param>
		public DockingWindowEventArgs(DockingWindow window, RoutedEvent routedEvent, object source)
			: base(routedEvent, source) {

			this.window = window;
		}

		/// <summary>
		/// Gets or sets the associated window.
		/// </summary>
		public DockingWindow Window {
			get { return window; }
			set { window = value; }
		}

	}

}
