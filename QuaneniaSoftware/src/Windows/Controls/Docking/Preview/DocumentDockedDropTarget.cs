using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;

namespace QuaneniaSoftware.Windows.Controls.Docking.Preview {
	/// <summary>
	/// Represents a target of a document drag operation when one document is dragged on top of another document.
	/// </summary>
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	public class DocumentDockedDropTarget : PreviewControl {

		// Binding dependency properties
		/// <summary>
		/// Identifies the <see cref="IsTabVisible"/> dependency property.
		/// </summary>
		/// <value>An identifier for the <see cref="IsTabVisible"/> dependency property.</value>
		public static readonly DependencyProperty IsTabVisibleProperty;
		
		/// <summary>
		/// Static constructor
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static DocumentDockedDropTarget() {
			
			// Register dependency properties
			IsTabVisibleProperty = DependencyProperty.Register("IsTabVisible", typeof(bool), typeof(DocumentDockedDropTarget), new FrameworkPropertyMetadata(false));

			// Override property metadata
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(DocumentDockedDropTarget), new FrameworkPropertyMetadata(typeof(DocumentDockedDropTarget)));
		}

		// Binding dependency property implementations
		
		/// <summary>
		/// Gets or sets a value indicating whether the tab at the bottom of the drop target is visible.
		/// </summary>
		/// <value>
		/// <c>true</c> if the tab at the bottom of the drop target is visible; otherwise, <c>false</c>.
		/// </value>
		public bool IsTabVisible {
			get { return (bool)this.GetValue(IsTabVisibleProperty); }
			set { this.SetValue(IsTabVisibleProperty, value); }
		}

	}
}
