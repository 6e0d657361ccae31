using System.Windows;
using System.Collections.ObjectModel;

namespace QuaneniaSoftware.Windows.Controls.Docking {
	/// <summary>
	/// Represents a read-only collection of objects.
	/// </summary>
	public class ReadOnlyDockingWindowCollection : ReadOnlyDockingWindowBaseCollection<DockingWindow> {

		/// <summary>
		/// Initializes a new instance of the <see cref="ReadOnlyDockingWindowCollection"/> class.
		/// </summary>
		/// <param name="list">An <see cref="ObservableCollection&lt;T&gt;"/> whose contents are exposed.</param>
		public ReadOnlyDockingWindowCollection(ObservableCollection<DockingWindow> list) : base(list) { }
	}
}
