using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Docking.Preview {
	/// <summary>
	/// Represents the base class for controls used as guides for setting dock positions when using the <see cref="DockManager"/>.
	/// </summary>
	public abstract class DockGuideBase : Control {

		/// <summary>
		/// Identifies the <see cref="SelectedDirection"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SelectedDirectionProperty = DependencyProperty.Register("SelectedDirection", typeof(Direction), typeof(DockGuideBase), new FrameworkPropertyMetadata(Direction.None));

		/// <summary>
		/// Initializes a new instance of the <see cref="DockGuideBase"/> class.
		/// </summary>
		protected DockGuideBase() {}

		/// <summary>
		/// Gets or sets the <see cref="Direction"/> that is selected.
		/// </summary>
		/// <value>The <see cref="Direction"/> value that is selected.</value>
		/// <remarks>A value of <see cref="Direction.None"/> indicates that nothing is selected.</remarks>
		#region SelectedDirection
		public Direction SelectedDirection {
			get { return (Direction)this.GetValue(SelectedDirectionProperty); }
			set { this.SetValue(SelectedDirectionProperty, value); }
		}
		#endregion

		/// <summary>
		/// Gets the name of the hit mask element that was hit.
		/// </summary>
		/// <param name="result">The result returned from hit testing.</param>
		/// <returns>The name of the hit mask element; otherwise, null.</returns>
		internal static string FindGuideName(HitTestResult result) {
			string targetDirection = null;

			FrameworkElement element = result?.VisualHit as FrameworkElement;
			while (element != null) {
				if (element.Name.StartsWith("PART_HitMask", StringComparison.Ordinal)) {
					targetDirection = element.Name;
					break;
				}

				// Go up the visual tree until a hit mask is found
				element = VisualTreeHelper.GetParent(element) as FrameworkElement;
			}

			return targetDirection;
		}
	}
}
