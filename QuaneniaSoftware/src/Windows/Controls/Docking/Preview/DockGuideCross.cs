using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;

namespace QuaneniaSoftware.Windows.Controls.Docking.Preview {
	/// <summary>
	/// Represents the control that is used as a cross guide for setting dock position features.
	/// </summary>
	[TemplatePart(Name = "PART_HitMaskBottom", Type = typeof(FrameworkElement))]
	[TemplatePart(Name = "PART_HitMaskCenter", Type = typeof(FrameworkElement))]
	[TemplatePart(Name = "PART_HitMaskLeft", Type = typeof(FrameworkElement))]
	[TemplatePart(Name = "PART_HitMaskRight", Type = typeof(FrameworkElement))]
	[TemplatePart(Name = "PART_HitMaskTop", Type = typeof(FrameworkElement))]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class DockGuideCross : DockGuideBase, IDockGuide {

		/// <summary>
		/// Identifies the <see cref="IsBottomVisible"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsBottomVisibleProperty = DependencyProperty.Register("IsBottomVisible", typeof(bool), typeof(DockGuideCross), new FrameworkPropertyMetadata(true));

		/// <summary>
		/// Identifies the <see cref="IsCenterVisible"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsCenterVisibleProperty = DependencyProperty.Register("IsCenterVisible", typeof(bool), typeof(DockGuideCross), new FrameworkPropertyMetadata(true));

		/// <summary>
		/// Identifies the <see cref="IsLeftVisible"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsLeftVisibleProperty = DependencyProperty.Register("IsLeftVisible", typeof(bool), typeof(DockGuideCross), new FrameworkPropertyMetadata(true));

		/// <summary>
		/// Identifies the <see cref="IsRightVisible"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsRightVisibleProperty = DependencyProperty.Register("IsRightVisible", typeof(bool), typeof(DockGuideCross), new FrameworkPropertyMetadata(true));

		/// <summary>
		/// Identifies the <see cref="IsTopVisible"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsTopVisibleProperty = DependencyProperty.Register("IsTopVisible", typeof(bool), typeof(DockGuideCross), new FrameworkPropertyMetadata(true));

		private const string PART_HitMaskBottom = "PART_HitMaskBottom";
		private const string PART_HitMaskCenter = "PART_HitMaskCenter";
		private const string PART_HitMaskLeft = "PART_HitMaskLeft";
		private const string PART_HitMaskRight = "PART_HitMaskRight";
		private const string PART_HitMaskTop = "PART_HitMaskTop";

		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static DockGuideCross() {
			DefaultStyleKeyProperty.OverrideMetadata(typeof(DockGuideCross), new FrameworkPropertyMetadata(typeof(DockGuideCross)));
		}

		bool IDockGuide.PerformHitTest {
			get { return false; }
		}

		Direction IDockGuide.UpdateSelectedDirection(MouseEventArgs e) {
			HitTestResult result = VisualTreeHelper.HitTest(this, e.GetPosition(this));
			switch (DockGuideBase.FindGuideName(result)) {
				case PART_HitMaskCenter:
					this.SelectedDirection = Direction.Content;
					break;
				case PART_HitMaskLeft:
					this.SelectedDirection = Direction.Left;
					break;
				case PART_HitMaskTop:
					this.SelectedDirection = Direction.Top;
					break;
				case PART_HitMaskRight:
					this.SelectedDirection = Direction.Right;
					break;
				case PART_HitMaskBottom:
					this.SelectedDirection = Direction.Bottom;
					break;
				default:
					this.SelectedDirection = Direction.None;
					break;
			}
			return this.SelectedDirection;
		}

		#region IsBottomVisible
		/// <summary>
		/// Gets or sets whether the bottom hit mask is visible.
		/// </summary>
		/// <value>true if the bottom hit mask is visible; otherwise, false.</value>
		public bool IsBottomVisible {
			get { return (bool)this.GetValue(IsBottomVisibleProperty); }
			set { this.SetValue(IsBottomVisibleProperty, value); }
		}
		#endregion

		#region IsCenterVisible
		/// <summary>
		/// Gets or sets whether the center hit mask is visible.
		/// </summary>
		/// <value>true if the center hit mask is visible; otherwise, false.</value>
		public bool IsCenterVisible {
			get { return (bool)this.GetValue(IsCenterVisibleProperty); }
			set { this.SetValue(IsCenterVisibleProperty, value); }
		}
		#endregion

		#region IsLeftVisible
		/// <summary>
		/// Gets or sets whether the left hit mask is visible.
		/// </summary>
		/// <value>true if the left hit mask is visible; otherwise, false.</value>
		public bool IsLeftVisible {
			get { return (bool)this.GetValue(IsLeftVisibleProperty); }
			set { this.SetValue(IsLeftVisibleProperty, value); }
		}
		#endregion

		#region IsRightVisible
		/// <summary>
		/// Gets or sets whether the right hit mask is visible.
		/// </summary>
		/// <value>true if the right hit mask is visible; otherwise, false.</value>
		public bool IsRightVisible {
			get { return (bool)this.GetValue(IsRightVisibleProperty); }
			set { this.SetValue(IsRightVisibleProperty, value); }
		}
		#endregion

		#region IsTopVisible
		/// <summary>
		/// Gets or sets whether the top hit mask is visible.
		/// </summary>
		/// <value>true if the top hit mask is visible; otherwise, false.</value>
		public bool IsTopVisible {
			get { return (bool)this.GetValue(IsTopVisibleProperty); }
			set { this.SetValue(IsTopVisibleProperty, value); }
		}
		#endregion
	}
}
