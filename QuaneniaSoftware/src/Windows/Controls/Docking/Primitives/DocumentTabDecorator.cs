using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using QuaneniaSoftware.Windows.Media;
using System.Windows.Media;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.Windows.Controls.Docking.Primitives {
	/// <summary>
	/// Represents a <see cref="Decorator" /> that draws the document tab shape.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class DocumentTabDecorator : Decorator {

		/// <summary>
		/// Identifies the <see cref="BackgroundHover" /> dependency property.
		/// </summary>
		public static readonly DependencyProperty BackgroundHoverProperty = DependencyProperty.Register("BackgroundHover", typeof(Brush), typeof(DocumentTabDecorator), new FrameworkPropertyMetadata(null));
		
		/// <summary>
		/// Identifies the <see cref="BackgroundNormal" /> dependency property.
		/// </summary>
		public static readonly DependencyProperty BackgroundNormalProperty = DependencyProperty.Register("BackgroundNormal", typeof(Brush), typeof(DocumentTabDecorator), new FrameworkPropertyMetadata(null));
		
		/// <summary>
		/// Identifies the <see cref="BackgroundSelected" /> dependency property.
		/// </summary>
		public static readonly DependencyProperty BackgroundSelectedProperty = DependencyProperty.Register("BackgroundSelected", typeof(Brush), typeof(DocumentTabDecorator), new FrameworkPropertyMetadata(null));
		
		/// <summary>
		/// Identifies the <see cref="BorderBrushHover" /> dependency property.
		/// </summary>
		public static readonly DependencyProperty BorderBrushHoverProperty = DependencyProperty.Register("BorderBrushHover", typeof(Brush), typeof(DocumentTabDecorator), new FrameworkPropertyMetadata(null));
		
		/// <summary>
		/// Identifies the <see cref="BorderBrushNormal" /> dependency property.
		/// </summary>
		public static readonly DependencyProperty BorderBrushNormalProperty = DependencyProperty.Register("BorderBrushNormal", typeof(Brush), typeof(DocumentTabDecorator), new FrameworkPropertyMetadata(null));
		
		/// <summary>
		/// Identifies the <see cref="BorderBrushSelected" /> dependency property.
		/// </summary>
		public static readonly DependencyProperty BorderBrushSelectedProperty = DependencyProperty.Register("BorderBrushSelected", typeof(Brush), typeof(DocumentTabDecorator), new FrameworkPropertyMetadata(null));
		private static readonly DependencyProperty IsMouseOverBoundsProperty = DependencyProperty.Register("IsMouseOverBounds", typeof(bool), typeof(DocumentTabDecorator), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender));
		/// <summary>
		/// Identifies the <see cref="IsSelected" /> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register("IsSelected", typeof(bool), typeof(DocumentTabDecorator), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender));

		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static DocumentTabDecorator() {
			TabbedMdiHost.TabPlacementProperty.OverrideMetadata(typeof(DocumentTabDecorator), new FrameworkPropertyMetadata(TabPlacement.Top, FrameworkPropertyMetadataOptions.AffectsRender));
		}

		/// <summary>
		/// Gets or sets the brush used to paint the background when the mouse is hovering over the tab.
		/// </summary>
		/// <value>A <see cref="Brush"/> used to paint the background when the mouse is hovering over the tab.</value>
		public Brush BackgroundHover {
			get { return (Brush)this.GetValue(BackgroundHoverProperty); }
			set { this.SetValue(BackgroundHoverProperty, value); }
		}
		
		/// <summary>
		/// Gets or sets the brush used to paint the background when the tab is in a normal state.
		/// </summary>
		/// <value>A <see cref="Brush"/> used to paint the background when the tab is in a normal state.</value>
		public Brush BackgroundNormal {
			get { return (Brush)this.GetValue(BackgroundNormalProperty); }
			set { this.SetValue(BackgroundNormalProperty, value); }
		}
		
		/// <summary>
		/// Gets or sets the brush used to paint the background when the tab is selected.
		/// </summary>
		/// <value>A <see cref="Brush"/> used to paint the background when the tab is selected.</value>
		public Brush BackgroundSelected {
			get { return (Brush)this.GetValue(BackgroundSelectedProperty); }
			set { this.SetValue(BackgroundSelectedProperty, value); }
		}
		
		/// <summary>
		/// Gets or sets the brush used to paint the border when the mouse is hovering over the tab.
		/// </summary>
		/// <value>A <see cref="Brush"/> used to paint the border when the mouse is hovering over the tab.</value>
		public Brush BorderBrushHover {
			get { return (Brush)this.GetValue(BorderBrushHoverProperty); }
			set { this.SetValue(BorderBrushHoverProperty, value); }
		}
		
		/// <summary>
		/// Gets or sets the brush used to paint the border when the tab is in a normal state.
		/// </summary>
		/// <value>A <see cref="Brush"/> used to paint the border when the tab is in a normal state.</value>
		public Brush BorderBrushNormal {
			get { return (Brush)this.GetValue(BorderBrushNormalProperty); }
			set { this.SetValue(BorderBrushNormalProperty, value); }
		}

		/// <summary>
		/// Gets or sets the brush used to paint the border when the tab is selected.
		/// </summary>
		/// <value>A <see cref="Brush"/> used to paint the border when the tab is selected.</value>
		public Brush BorderBrushSelected {
			get { return (Brush)this.GetValue(BorderBrushSelectedProperty); }
			set { this.SetValue(BorderBrushSelectedProperty, value); }
		}
		
		/// <summary>
		/// Gets or sets a value indicating whether the tab is selected.
		/// </summary>
		/// <value><c>true</c> if the tab is selected; otherwise, <c>false</c>.</value>
		public bool IsSelected {
			get { return (bool)this.GetValue(IsSelectedProperty); }
			set { this.SetValue(IsSelectedProperty, value); }
		}

		private PathGeometry GetTabShapeGeometry(int borderThickness, bool addBorderLeft, bool addBorderRight, bool addBorderTop) {
			PathGeometry geometry = new PathGeometry();
			
			PathFigure figure = new PathFigure();
			if (addBorderLeft) {
				figure.StartPoint = new Point(-borderThickness, this.ActualHeight + borderThickness);
				figure.Segments.Add(new LineSegment(new Point(this.ActualHeight - 4.5, 2.5), true));
				figure.Segments.Add(new LineSegment(new Point(this.ActualHeight, 0.5), true));
			}
			else {
				figure.StartPoint = new Point(this.ActualWidth - 3.5, 0.5);
			}
			if (addBorderRight) {
				figure.Segments.Add(new LineSegment(new Point(this.ActualWidth - 3.5, 0.5), true));
			}
			if (addBorderTop) {
				figure.Segments.Add(new ArcSegment(new Point(this.ActualWidth - 0.5, 3.5), new Size(4, 4), 0, false, SweepDirection.Clockwise, true));
				figure.Segments.Add(new LineSegment(new Point(this.ActualWidth - 0.5, this.ActualHeight + borderThickness), true));
			}
			geometry.Figures.Add(figure);

			return geometry;
		}

		private bool IsMouseOverBounds {
			get { return (bool)this.GetValue(IsMouseOverBoundsProperty); }
			set { this.SetValue(IsMouseOverBoundsProperty, value); }
		}

		/// <summary>
		/// Arranges the content of a <see cref="Decorator"/> element.
		/// </summary>
		/// <param name="finalSize">The size that this object should use to arrange its child elements.</param>
		/// <returns>
		/// A <see cref="Size"/> that represents the size that is required to arrange child content.
		/// </returns>
		protected override Size ArrangeOverride(Size finalSize) {
			if (this.Child != null) {
				double xOffset = Math.Max(finalSize.Width - this.Child.DesiredSize.Width, 0);
				Rect childBounds = new Rect(xOffset, 0, this.Child.DesiredSize.Width, finalSize.Height);
				this.Child.Arrange(childBounds);
			}
			return finalSize;
		}

		/// <summary>
		/// Measures the child element of a <see cref="Decorator"/> to prepare for arranging it during the <see cref="Decorator.ArrangeOverride"/> pass.
		/// </summary>
		/// <param name="constraint">An upper limit <see cref="Size"/> that should not be exceeded.</param>
		/// <returns>
		/// A <see cref="Size"/> that represents the size that is required to arrange child content.
		/// </returns>
		protected override Size MeasureOverride(Size constraint) {
			if (this.Child != null) {
				this.Child.Measure(constraint);
				return new Size(this.Child.DesiredSize.Width + this.Child.DesiredSize.Height, this.Child.DesiredSize.Height);				
			}
			return default(Size);
		}

		/// <summary>
		/// Raises the <see cref="UIElement.MouseLeave"/> event.
		/// </summary>
		/// <param name="e">The <see cref="MouseEventArgs"/> that contains the event data.</param>
		protected override void OnMouseLeave(MouseEventArgs e) {
			if (this.IsMouseOverBounds) this.IsMouseOverBounds = false;
			base.OnMouseLeave(e);
		}

		/// <summary>
		/// Raises the <see cref="UIElement.MouseMove"/> event.
		/// </summary>
		/// <param name="e">The <see cref="MouseEventArgs"/> that contains the event data.</param>
		protected override void OnMouseMove(MouseEventArgs e) {
			bool isMouseOverBounds = (VisualTreeHelperExtended.IsMouseOver(this, e));
			if (this.IsMouseOverBounds != isMouseOverBounds) this.IsMouseOverBounds = isMouseOverBounds;
			base.OnMouseMove(e);
		}

		/// <summary>
		/// When overridden in a derived class, participates in rendering operations that are directed by the layout system.
		/// </summary>
		/// <param name="drawingContext">The drawing instructions for a specific element. This context is provided to the layout system.</param>
		protected override void OnRender(DrawingContext drawingContext) {
			PathGeometry geometry = default(PathGeometry);

			TabPlacement tabPlacement = TabbedMdiHost.GetTabPlacement(this);
			if (tabPlacement == TabPlacement.Bottom) {
				ScaleTransform scaleTransform = new ScaleTransform(1, -1);
				scaleTransform.CenterY = this.ActualHeight / 2.0;
				drawingContext.PushTransform(scaleTransform);
			}

			if (this.IsSelected) {
				geometry = this.GetTabShapeGeometry(2, true, true, true);
				drawingContext.DrawGeometry(this.BackgroundSelected, new Pen(Brushes.Transparent, 1), geometry);
				geometry = this.GetTabShapeGeometry(1, true, true, true);
				drawingContext.DrawGeometry(null, new Pen(this.BorderBrushSelected, 1), geometry);
				geometry = this.GetTabShapeGeometry(-1, true, false, false);
				drawingContext.PushTransform(new TranslateTransform(0, 1));
				drawingContext.DrawGeometry(null, new Pen(Brushes.White, 1), geometry);
				drawingContext.Pop();
				geometry = this.GetTabShapeGeometry(-1, false, false, true);
				drawingContext.PushTransform(new TranslateTransform(-1, 1));
				drawingContext.DrawGeometry(null, new Pen(Brushes.White, 1), geometry);
				drawingContext.Pop();
			}
			else {
				geometry = this.GetTabShapeGeometry(0, true, true, true);
				if (this.IsMouseOverBounds) {
					drawingContext.DrawGeometry(this.BackgroundHover, new Pen(this.BorderBrushHover, 1), geometry);
				}
				else {
					drawingContext.DrawGeometry(this.BackgroundNormal, new Pen(this.BorderBrushNormal, 1), geometry);
				}
				geometry = this.GetTabShapeGeometry(-1, true, false, false);
				drawingContext.PushTransform(new TranslateTransform(0, 1));
				drawingContext.DrawGeometry(null, new Pen(Brushes.White, 1), geometry);
				drawingContext.Pop();
				geometry = this.GetTabShapeGeometry(-1, false, false, true);
				drawingContext.PushTransform(new TranslateTransform(-1, 1));
				if (this.IsMouseOverBounds) {
					drawingContext.DrawGeometry(null, new Pen(Brushes.White, 1), geometry);
				}
				else {
					drawingContext.PushOpacity(0.3);
					drawingContext.DrawGeometry(null, new Pen(this.BorderBrushNormal, 1), geometry);
					drawingContext.Pop();
				}
				drawingContext.Pop();
			}

			if (tabPlacement == TabPlacement.Bottom) {
				drawingContext.Pop();
			}

			// Define snapping guidelines to support pixel snapping
			this.VisualXSnappingGuidelines = new DoubleCollection(new double[] { 0, this.ActualWidth });
			this.VisualYSnappingGuidelines = new DoubleCollection(new double[] { 0, this.ActualHeight });
		}

		/// <summary>
		/// Raises the <see cref="UIElement.ToolTipOpening"/> event.
		/// </summary>
		/// <param name="e">The <see cref="ToolTipEventArgs"/> that contains the event data.</param>
		protected override void OnToolTipOpening(ToolTipEventArgs e) {
			base.OnToolTipOpening(e);
			DockingWindow dockingWindow = this.TemplatedParent as DockingWindow;
			if (dockingWindow != null) dockingWindow.RaiseEvent(e);
		}
	}
}
