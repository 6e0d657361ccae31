using System.Collections.ObjectModel;
using QuaneniaSoftware.Windows;

namespace QuaneniaSoftware.Windows.Controls.Docking {

	/// <summary>
	/// Represents a collection of <see cref="ToolWindow" /> objects.
	/// </summary>
	public class ToolWindowCollection : DockingWindowBaseCollection<ToolWindow> {

		/// <summary>
		/// Initializes a new instance of the <see cref="ToolWindowCollection" /> class.
		/// </summary>
		public ToolWindowCollection() : base() {
		}

	}

	/// <summary>
	/// Represents a collection of <see cref="ToolWindow" /> objects that wraps a typical <see cref="ObservableCollection{T}" />.
	/// </summary>
	public class ReadOnlyToolWindowCollection : ReadOnlyDockingWindowBaseCollection<ToolWindow> {

		/// <summary>
		/// Initializes a new instance of the <see cref="ReadOnlyToolWindowCollection" /> class.
		/// </summary>
		/// <param name="list">The list to wrap.</param>
		public ReadOnlyToolWindowCollection(ObservableCollection<ToolWindow> list) : base(list) {
		}

	}

}
