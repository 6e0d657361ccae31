/*
 * Gives a collection of ToolWindowContainer items its own type, adding no members.
 */
using QuaneniaSoftware.Windows;

namespace QuaneniaSoftware.Windows.Controls.Docking {
	public class ToolWindowContainerCollection : DeferrableObservableCollection<ToolWindowContainer> {
	}
}
