namespace QuaneniaSoftware.Windows.Controls.Docking.Switching {
	using System.Windows;
	using QuaneniaSoftware.Windows.Controls.Docking;

	/// <summary>
	/// Represents a simple switcher that appears when the user presses Ctrl+Tab.
	/// </summary>
	public class SimpleSwitcher : Switcher {
		/// <summary>
		/// Activates the newly selected window.
		/// </summary>
		protected override void OnSelectedWindowChanged(DockingWindow oldValue, DockingWindow newValue) {
			DockingWindow element = newValue;
			if (element != null) {
				if (!element.IsKeyboardFocusWithin)
					element.Activate(false);
			}
		}
	}
}
