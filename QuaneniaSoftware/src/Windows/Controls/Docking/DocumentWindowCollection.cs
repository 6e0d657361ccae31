using System.Diagnostics.CodeAnalysis;
using System.Windows;
using QuaneniaSoftware.Windows.Controls.Docking.Preview;
using QuaneniaSoftware.Windows.Interop;

namespace QuaneniaSoftware.Windows.Controls.Docking {
	/// <summary>
	/// Represents a collection of <see cref="DocumentWindow"/> objects.
	/// </summary>
	public class DocumentWindowCollection : DockingWindowBaseCollection<DocumentWindow> {
	}
}
