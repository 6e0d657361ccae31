using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;

namespace QuaneniaSoftware.Windows.Controls.Docking.Preview {
	/// <summary>
	/// Represents a target of a document drag operation when a floating document is dragged over a document.
	/// </summary>
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	public class DocumentRaftingDropTarget : PreviewControl {

		/// <summary>
		/// Static constructor
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static DocumentRaftingDropTarget() {
			
			// Override property metadata
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(DocumentRaftingDropTarget), new FrameworkPropertyMetadata(typeof(DocumentRaftingDropTarget)));
		}

	}
}
