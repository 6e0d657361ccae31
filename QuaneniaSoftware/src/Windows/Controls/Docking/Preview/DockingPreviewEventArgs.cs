using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace QuaneniaSoftware.Windows.Controls.Docking.Preview {
	/// <summary>
	/// Contains event data for a preview event.
	/// </summary>
	public class DockingPreviewEventArgs : CancelEventArgs {
		
		private MouseEventArgs mouseEventArgs;

		/// <summary>
		/// Initializes a new instance of the <see cref="DockingPreviewEventArgs"/> class.
		/// </summary>
		/// <param name="cancel">true if the cancel should be specified by default; otherwise, false.</param>
		public DockingPreviewEventArgs(bool cancel)
			: this(null, cancel) {}

		/// <summary>
		/// Initializes a new instance of the <see cref="DockingPreviewEventArgs"/> class.
		/// </summary>
		/// <param name="e">The <see cref="MouseEventArgs"/>.</param>
		/// <param name="cancel">true if the cancel should be specified by default; otherwise, false.</param>
		public DockingPreviewEventArgs(MouseEventArgs e, bool cancel)
			: base(cancel) {
			this.mouseEventArgs = (e == null ? new MouseEventArgs(Mouse.PrimaryDevice, Environment.TickCount, Stylus.CurrentStylusDevice) : e);
		}

		/// <summary>
		/// Gets the event data from a mouse event.
		/// </summary>
		public MouseEventArgs MouseEventArgs {
			get { return this.mouseEventArgs; }
		}
	}
}
