using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;

namespace QuaneniaSoftware.Windows.Controls.Docking.Preview {
	/// <summary>
	/// Represents a target of a tool window drag operation when a floating window is dragged over another tool window.
	/// </summary>
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	public class ToolWindowRaftingDropTarget : PreviewControl {

		// Binding dependency properties
		/// <summary>
		/// Identifies the <see cref="Content"/> dependency property.
		/// </summary>
		/// <value>An identifier for the <see cref="Content"/> dependency property.</value>
		public static readonly DependencyProperty ContentProperty;
		
		/// <summary>
		/// Static constructor
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static ToolWindowRaftingDropTarget() {
			
			// Register dependency properties
			ContentProperty = DependencyProperty.Register("Content", typeof(object), typeof(ToolWindowRaftingDropTarget), new FrameworkPropertyMetadata(null));

			// Override property metadata
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ToolWindowRaftingDropTarget), new FrameworkPropertyMetadata(typeof(ToolWindowRaftingDropTarget)));
		}

		// Binding dependency property implementations
		/// <summary>
		/// Gets or sets the logical child content of this element.
		/// </summary>
		/// <value>The logical child content of this element.</value>
		public object Content {
			get { return this.GetValue(ContentProperty); }
			set { this.SetValue(ContentProperty, value); }
		}

	}
}
