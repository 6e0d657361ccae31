/*
 * Maps a mouse position over the left docking guide to Left or None. The template's PART_HitMask
 * element is located by hit testing, and the outcome is kept in SelectedDirection for bindings and
 * returned.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;

namespace QuaneniaSoftware.Windows.Controls.Docking.Preview {
	/// <summary>
	/// Represents the control that is used as a left docking guide.
	/// </summary>
	[TemplatePart(Name = "PART_HitMask", Type = typeof(FrameworkElement))]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class DockGuideLeft : DockGuideBase, IDockGuide {

		private const string PART_HitMask = "PART_HitMask";

		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static DockGuideLeft() {
			// The theme style for this type must supply the element named PART_HitMask, or every
			// update selects None.
			DefaultStyleKeyProperty.OverrideMetadata(typeof(DockGuideLeft), new FrameworkPropertyMetadata(typeof(DockGuideLeft)));
		}

		bool IDockGuide.PerformHitTest {
			get { return true; }
		}

		Direction IDockGuide.UpdateSelectedDirection(MouseEventArgs e) {
			HitTestResult result = VisualTreeHelper.HitTest(this, e.GetPosition(this));
			// Example: a hit on a child of the mask walks up to PART_HitMask and gives Left; a hit
			// on empty space gives a null name and None.
			this.SelectedDirection = (DockGuideBase.FindGuideName(result) == PART_HitMask ? Direction.Left : Direction.None);
			return this.SelectedDirection;
		}
	}
}
