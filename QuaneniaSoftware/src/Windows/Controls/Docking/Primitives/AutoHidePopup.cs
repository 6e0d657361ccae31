using System;
using QuaneniaSoftware.Windows.Controls.Docking.Primitives;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Security.Permissions;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace QuaneniaSoftware.Windows.Controls.Docking.Primitives
{
	/// <summary>
	/// Represents an auto-hide popup.
	/// </summary>
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	public class AutoHidePopup : FrameworkElement
	{

		private const string SlideHostAnimationName = "SlideHostAnimation";
		private const string TranslateTransformAnimationName = "TranslateTransformAnimation";
		private const string ScaleTransformAnimationName = "ScaleTransformAnimation";

		// Private Members
		private AutoHideContentPopup popup;
		private ScaleTransform scaleTransform;
		private AutoHidePopupSplitter splitter;
		private Storyboard storyboard;
		private TranslateTransform translateTransform;

		// Public Events

		#region PopupMouseEnter Event

		/// <summary>
		/// Occurs after the mouse enters an <see cref="AutoHidePopup"/>.
		/// </summary>
		[Description("Occurs after the mouse enters an AutoHidePopup.")]
		public event EventHandler<RoutedEventArgs> PopupMouseEnter {
			add { this.AddHandler(PopupMouseEnterEvent, value); }
			remove { this.RemoveHandler(PopupMouseEnterEvent, value); }
		}
		/// <summary>
		/// Identifies the PopupMouseEnter routed event.
		/// </summary>
		public static readonly RoutedEvent PopupMouseEnterEvent = EventManager.RegisterRoutedEvent("PopupMouseEnter", RoutingStrategy.Bubble, typeof(EventHandler<RoutedEventArgs>), typeof(AutoHidePopup));

		#endregion

		#region PopupMouseLeave Event

		/// <summary>
		/// Occurs after the mouse leaves an <see cref="AutoHidePopup"/>.
		/// </summary>
		[Description("Occurs after the mouse leaves an AutoHidePopup.")]
		public event EventHandler<RoutedEventArgs> PopupMouseLeave {
			add { this.AddHandler(PopupMouseLeaveEvent, value); }
			remove { this.RemoveHandler(PopupMouseLeaveEvent, value); }
		}
		/// <summary>
		/// Identifies the PopupMouseLeave routed event.
		/// </summary>
		public static readonly RoutedEvent PopupMouseLeaveEvent = EventManager.RegisterRoutedEvent("PopupMouseLeave", RoutingStrategy.Bubble, typeof(EventHandler<RoutedEventArgs>), typeof(AutoHidePopup));

		#endregion

		// Public Dependency Property Fields

        #region ChildDockingWindowContainerProperty

		private static readonly DependencyPropertyKey ChildDockingWindowContainerPropertyKey = DependencyProperty.RegisterReadOnly("ChildDockingWindowContainer", typeof(DockingWindowContainer), typeof(AutoHidePopup), new FrameworkPropertyMetadata((DockingWindowContainer)null, FrameworkPropertyMetadataOptions.AffectsMeasure, new PropertyChangedCallback(OnChildDockingWindowContainerChanged)));
        /// <summary>
        /// Identifies the <see cref="ChildDockingWindowContainer"/> dependency property.
        /// </summary>
		public static readonly DependencyProperty ChildDockingWindowContainerProperty = ChildDockingWindowContainerPropertyKey.DependencyProperty;

        #endregion

        #region DockProperty

		private static readonly DependencyPropertyKey DockPropertyKey = DependencyProperty.RegisterReadOnly("Dock", typeof(Dock), typeof(AutoHidePopup), new FrameworkPropertyMetadata(default(Dock), FrameworkPropertyMetadataOptions.AffectsMeasure, new PropertyChangedCallback(OnDockChanged)));
        /// <summary>
        /// Identifies the <see cref="Dock"/> dependency property.
        /// </summary>
		public static readonly DependencyProperty DockProperty = DockPropertyKey.DependencyProperty;

        #endregion

        #region SlotProperty

		private static readonly DependencyPropertyKey SlotPropertyKey = DependencyProperty.RegisterReadOnly("Slot", typeof(double), typeof(AutoHidePopup), new FrameworkPropertyMetadata(double.NaN, FrameworkPropertyMetadataOptions.AffectsMeasure));
        /// <summary>
        /// Identifies the <see cref="Slot"/> dependency property.
        /// </summary>
		public static readonly DependencyProperty SlotProperty = SlotPropertyKey.DependencyProperty;

        #endregion

		/// <summary>
		/// Initializes the <see cref="AutoHidePopup"/> class.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static AutoHidePopup()  {
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(AutoHidePopup), new FrameworkPropertyMetadata(typeof(AutoHidePopup)));
			UIElement.FocusableProperty.OverrideMetadata(typeof(AutoHidePopup), new FrameworkPropertyMetadata(false));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AutoHidePopup"/> class.
		/// </summary>
		public AutoHidePopup() {
			this.splitter = new AutoHidePopupSplitter(System.Windows.Controls.Orientation.Horizontal);
			this.AddVisualChild(this.splitter);

			// Setup the render transform
			this.translateTransform = new TranslateTransform();
			this.scaleTransform = new ScaleTransform();
			var transformGroup = new TransformGroup();
			transformGroup.Children.Add(this.translateTransform);
			transformGroup.Children.Add(this.scaleTransform);
			this.RenderTransform = transformGroup;

			// Setup the name scope
			NameScope.SetNameScope(this, new NameScope());
			RegisterName(SlideHostAnimationName, this);
			RegisterName(TranslateTransformAnimationName, this.translateTransform);
			RegisterName(ScaleTransformAnimationName, this.scaleTransform);
		}

		/// <summary>
		/// Clears the properties of this popup.
		/// </summary>
		private void ClearPopupProperties() {
			DockingHelper.ResetKeyboardFocus(this.ChildDockingWindowContainer);
			this.ClearValue(ChildDockingWindowContainerPropertyKey);
			this.ClearValue(SlotPropertyKey);
			this.ClearValue(DockPropertyKey);
		}

		/// <summary>
		/// Defines a DoubleAnimation in a storyboard.
		/// </summary>
		/// <param name="from">Where the animation starts.</param>
		/// <param name="targetName">The target name.</param>
		/// <param name="targetProperty">The target property.</param>
		private void DefineSimpleDoubleAnimation(double from, string targetName, DependencyProperty targetProperty) {
			var animation = new DoubleAnimation();
			animation.From = from;
			animation.To = from;
			animation.BeginTime = TimeSpan.FromSeconds(-1);
			Storyboard.SetTargetName(animation, targetName);
			Storyboard.SetTargetProperty(animation, new PropertyPath(targetProperty));
			this.storyboard.Children.Add(animation);
		}

		/// <summary>
		/// Gets the animation closing duration value.
		/// </summary>
		/// <returns>A <see cref="Duration"/>.</returns>
		private Duration CloseAnimationDuration {
			get {
				var dockSite = this.DockSite;
				if (dockSite != null)
					return dockSite.AutoHidePopupCloseAnimationDuration;
				return new Duration(TimeSpan.FromMilliseconds(250));
			}
		}

		/// <summary>
		/// Occurs when the popup closes.
		/// </summary>
		private void OnPopupClosed(object sender, EventArgs e) {
			this.ClearPopupProperties();
		}

		/// <summary>
		/// Occurs when the storyboard is completed.
		/// </summary>
		private void OnStoryboardCompleted(object sender, EventArgs e) {
			AnimationHelper.OnAnimationCompleted();
		}

		/// <summary>
		/// Gets the animation opening duration value.
		/// </summary>
		/// <returns>A <see cref="Duration"/>.</returns>
		private Duration OpenAnimationDuration {
			get {
				var dockSite = this.DockSite;
				if (dockSite != null)
					return dockSite.AutoHidePopupOpenAnimationDuration;
				return new Duration(TimeSpan.FromMilliseconds(250));
			}
		}

		/// <summary>
		/// Sets up the slide animation.
		/// </summary>
		/// <param name="slideAnimation">Specifies the <see cref="Primitives.SlideAnimations"/> to use.</param>
		/// <param name="isOpening">Indicates whether the animation is to open the popup.</param>
		private void SetupSlideAnimation(SlideAnimations slideAnimation, bool isOpening) {
			// Determine which animations apply
			bool isSlideApplicable = ((slideAnimation & SlideAnimations.Slide) == SlideAnimations.Slide);
			bool isScaleApplicable = ((slideAnimation & SlideAnimations.Scale) == SlideAnimations.Scale);
			bool isFadeApplicable = ((slideAnimation & SlideAnimations.Fade) == SlideAnimations.Fade);

			// Create DoubleAnimations for the simple animations
			if ((this.ChildDockingWindowContainer != null) && (DockingHelper.IsFiniteValue(this.Slot))) {
				// Create a new storyboard
				this.storyboard = new Storyboard();

				// Determine the appropriate duration
				var duration = (isOpening ? this.OpenAnimationDuration : this.CloseAnimationDuration);

				// Setup phantom animations (otherwise default values get used and the animation looks wrong)
				if (isOpening) {
					this.DefineSimpleDoubleAnimation(0, TranslateTransformAnimationName, TranslateTransform.XProperty);
					this.DefineSimpleDoubleAnimation(0, TranslateTransformAnimationName, TranslateTransform.YProperty);
					this.DefineSimpleDoubleAnimation(1, ScaleTransformAnimationName, ScaleTransform.ScaleXProperty);
					this.DefineSimpleDoubleAnimation(1, ScaleTransformAnimationName, ScaleTransform.ScaleYProperty);
					this.DefineSimpleDoubleAnimation(1, SlideHostAnimationName, OpacityProperty);
				}

				// Add the Slide animation
				if (isSlideApplicable) {
					var animation = new DoubleAnimation();

					// Determine the Slide animation
					if (this.Dock == Dock.Left) {
						if (isOpening)
							animation.From = -(this.Slot + this.splitter.SplitterSize);
						animation.To = (isOpening ? 0 : -(this.Slot + this.splitter.SplitterSize));
					}
					else if (this.Dock == Dock.Right) {
						if (isOpening)
							animation.From = (this.Slot + this.splitter.SplitterSize);
						animation.To = (isOpening ? 0 : (this.Slot + this.splitter.SplitterSize));
					}
					else if (this.Dock == Dock.Top) {
						if (isOpening)
							animation.From = -(this.Slot + this.splitter.SplitterSize);
						animation.To = (isOpening ? 0 : -(this.Slot + this.splitter.SplitterSize));
					}
					else if (this.Dock == Dock.Bottom) {
						if (isOpening)
							animation.From = (this.Slot + this.splitter.SplitterSize);
						animation.To = (isOpening ? 0 : (this.Slot + this.splitter.SplitterSize));
					}
					animation.Duration = duration;
					Storyboard.SetTargetName(animation, TranslateTransformAnimationName);
					Storyboard.SetTargetProperty(animation, new PropertyPath(this.IsHorizontal ? TranslateTransform.XProperty : TranslateTransform.YProperty));
					this.storyboard.Children.Add(animation);
				}

				// Determine the Scale animation (bind ScaleTransform.CenterY to host container's ActualHeight if Dock is Bottom) 
				if (isScaleApplicable) {
					switch (this.Dock) {
						case Dock.Left:
							BindingOperations.ClearBinding(this.scaleTransform, ScaleTransform.CenterXProperty);
							this.scaleTransform.CenterX = 0;
							break;
						case Dock.Top:
							BindingOperations.ClearBinding(this.scaleTransform, ScaleTransform.CenterYProperty);
							this.scaleTransform.CenterY = 0;
							break;
						case Dock.Right:
							BindingOperations.SetBinding(this.scaleTransform, ScaleTransform.CenterXProperty, DockingHelper.CreateBinding(this, ActualWidthProperty));
							break;
						case Dock.Bottom:
							BindingOperations.SetBinding(this.scaleTransform, ScaleTransform.CenterYProperty, DockingHelper.CreateBinding(this, ActualHeightProperty));
							break;
					}
					var animation = new DoubleAnimation();
					if (isOpening)
						animation.From = 0;
					animation.To = (isOpening ? 1 : 0);
					animation.Duration = duration;
					Storyboard.SetTargetName(animation, ScaleTransformAnimationName);
					Storyboard.SetTargetProperty(animation, new PropertyPath(this.IsHorizontal ? ScaleTransform.ScaleXProperty : ScaleTransform.ScaleYProperty));
					this.storyboard.Children.Add(animation);
				}

				// Determine the Fade animation
				if (isFadeApplicable) {
					var animation = new DoubleAnimation();
					if (isOpening)
						animation.From = 0;
					animation.To = (isOpening ? 1 : 0);
					animation.Duration = duration;
					Storyboard.SetTargetName(animation, SlideHostAnimationName);
					Storyboard.SetTargetProperty(animation, new PropertyPath(OpacityProperty));
					this.storyboard.Children.Add(animation);
				}

				// Clear the popup properties once the closing animation completes
				if (!isOpening)
					this.storyboard.Completed += new EventHandler(OnPopupClosed);
				else
					this.storyboard.Completed += new EventHandler(OnStoryboardCompleted);

				// Start the animation
				this.storyboard.Begin(this, HandoffBehavior.SnapshotAndReplace, true);

				// Jump to the end when not animating
				if (slideAnimation == SlideAnimations.None)
					this.storyboard.SeekAlignedToLastTick(this, TimeSpan.Zero, TimeSeekOrigin.Duration);
			}
		}

		/// <summary>
		/// Stops any running storyboard and unregisters the storyboard complete handler.
		/// </summary>
		private void StopStoryboard() {
			if (this.storyboard != null) {
				this.storyboard.Completed -= new EventHandler(OnStoryboardCompleted);
				this.storyboard.Completed -= new EventHandler(OnPopupClosed);
				this.storyboard.Stop(this);
			}
		}

		/// <summary>
		/// Performs a swap of visuals when changing the containers.
		/// </summary>
		/// <param name="oldContainer">The old <see cref="DockingWindowContainer"/>.</param>
		/// <param name="newContainer">The new <see cref="DockingWindowContainer"/>.</param>
		private void SwapContainers(DockingWindowContainer oldContainer, DockingWindowContainer newContainer) {
			if (oldContainer != null) {
				this.RemoveVisualChild(oldContainer);
				oldContainer.IsTabBarVisible = true;
			}
			if (newContainer != null) {
				this.AddVisualChild(newContainer);
				newContainer.IsTabBarVisible = false;
			}
		}

		/// <summary>
		/// Internal Dependency Property Handler
		/// </summary>
		private static void OnChildDockingWindowContainerChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			// Get the sender object reference
			var hidePopup = (AutoHidePopup)sender;

			// Swap container visuals
			hidePopup.SwapContainers(e.OldValue as DockingWindowContainer, e.NewValue as DockingWindowContainer);
		}

		/// <summary>
		/// Internal Dependency Property Handler
		/// </summary>
		private static void OnDockChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			// Get the sender object reference
			var hidePopup = (AutoHidePopup)sender;

			// Set the Dock property values
            hidePopup.splitter.Dock = hidePopup.Dock;
            hidePopup.splitter.Movement = ((hidePopup.Dock == Dock.Left) || (hidePopup.Dock == Dock.Right) ? Orientation.Horizontal : Orientation.Vertical);
		}

		/// <summary>
		/// Shows the popup.
		/// </summary>
		/// <param name="container">The <see cref="DockingWindowContainer"/> to host.</param>
		/// <param name="dock">The edge to anchor to.</param>
		/// <param name="slot">The unscaled slot size of the popup.</param>
		/// <param name="slideAnimation">Specifies the <see cref="SlideAnimations"/> to use.</param>
		internal void Show(DockingWindowContainer container, Dock dock, double slot, SlideAnimations slideAnimation) {
			// Stop any running storyboard
			this.StopStoryboard();

			// Set the new slot
			this.ChildDockingWindowContainer = container;
			this.Slot = slot;
			this.Dock = dock;

			// Get the dock site
			var dockSite = this.DockSite;
			if ((dockSite == null) || (dockSite.UseHostedAutoHidePopupsResolved)) {
				// Setup the slide animation
				this.SetupSlideAnimation(slideAnimation, true);
			}
			else {
				// Setup the slide animation
				this.SetupSlideAnimation(slideAnimation, true);

				if (this.popup == null)
					this.popup = new AutoHideContentPopup();

				// Open the popup
				this.popup.ShowAutoHideContent(this);
			}
		}

		/// <summary>
		/// Restores focus to the last active document or the first <see cref="DockingWindow"/>.
		/// </summary>
		private void RestoreFocus() {
			// Restore focus
			var dockSite = this.DockSite;
			if (dockSite != null) {
				var focusWindow = dockSite.LastActiveDocument;
				if (focusWindow == null)
					focusWindow = dockSite.GetFirstWindow();
				dockSite.ActiveWindow = focusWindow;
			}
		}

		/// <summary>
		/// When overridden in a derived class, positions child elements and determines a size for a <see cref="T:System.Windows.FrameworkElement"/> derived class.
		/// </summary>
		/// <param name="finalSize">The final area within the parent that this object should use to arrange itself and its children.</param>
		/// <returns>The actual size that is used after the element is arranged in its layout slot.</returns>
		protected override Size ArrangeOverride(Size finalSize) {
			if (this.ChildDockingWindowContainer != null) {
				// Determine the slot
				double slot = (this.IsHorizontal ? finalSize.Width : finalSize.Height) - this.MinimumSlot;
				if (slot < 0)
					slot = 0;
				var actualSlot = Math.Min(this.Slot, slot);

				if ((DockingHelper.IsFiniteValue(actualSlot)) && (slot > 0)) {
					// Arrange visuals
					if (this.Dock != Dock.Left) {
						if (this.Dock != Dock.Top) {
							if (this.Dock != Dock.Right) {
								if (this.Dock == Dock.Bottom) {
									// Arrange
									this.ChildDockingWindowContainer.Arrange(new Rect(0, finalSize.Height - actualSlot, finalSize.Width, actualSlot));
									this.splitter.Arrange(new Rect(0, finalSize.Height - actualSlot - this.splitter.SplitterSize, finalSize.Width, this.splitter.SplitterSize));
								}
							}
							else {
								this.ChildDockingWindowContainer.Arrange(new Rect(finalSize.Width - actualSlot, 0, actualSlot, finalSize.Height));
								this.splitter.Arrange(new Rect(finalSize.Width - actualSlot - this.splitter.SplitterSize, 0, this.splitter.SplitterSize, finalSize.Height));
							}
						}
						else {
							this.ChildDockingWindowContainer.Arrange(new Rect(0, 0, finalSize.Width, actualSlot));
							this.splitter.Arrange(new Rect(0, actualSlot, finalSize.Width, this.splitter.SplitterSize));
						}
					}
					else {
						this.ChildDockingWindowContainer.Arrange(new Rect(0, 0, actualSlot, finalSize.Height));
						this.splitter.Arrange(new Rect(actualSlot, 0, this.splitter.SplitterSize, finalSize.Height));
					}
					return finalSize;
				}

				this.ChildDockingWindowContainer.Arrange(new Rect());
			}
			this.splitter.Arrange(new Rect());
			return new Size();
		}

		/// <summary>
		/// Gets or sets the hosted <see cref="DockingWindowContainer"/>.
		/// </summary>
		public DockingWindowContainer ChildDockingWindowContainer {
			get { return (DockingWindowContainer)this.GetValue(ChildDockingWindowContainerProperty); }
			private set { this.SetValue(ChildDockingWindowContainerPropertyKey, value); }
		}

		/// <summary>
		/// Closes the popup.
		/// </summary>
		/// <param name="slideAnimation">Specifies the <see cref="SlideAnimations"/> to use.</param>
		public void Close(SlideAnimations slideAnimation) {
			// Stop any running storyboard
			this.StopStoryboard();

			// Close by either the storyboard or directly
			if ((this.popup != null) && (this.popup.IsOpen)) {
				this.popup.IsOpen = false;

				// We aren't animating, so pretend the end slide animation was completed
				this.SetupSlideAnimation(SlideAnimations.None, false);
			}
			else {
				this.SetupSlideAnimation(slideAnimation, false);
			}

			// Restore focus
			RestoreFocus();
		}

		/// <summary>
		/// Closes the popup immediately, without animation.
		/// </summary>
		public void CloseImmediately() {
			this.StopStoryboard();
			if (this.popup != null)
				this.popup.IsOpen = false;
			this.ClearPopupProperties();
			this.RestoreFocus();
		}

		/// <summary>
		/// Gets the edge to anchor to.
		/// </summary>
		public Dock Dock {
			get { return (Dock)this.GetValue(DockProperty); }
			private set { this.SetValue(DockPropertyKey, value); }
		}

		/// <summary>
		/// Gets the host <see cref="QuaneniaSoftware.Windows.Controls.Docking.DockSite"/>.
		/// </summary>
		/// <returns>The host <see cref="QuaneniaSoftware.Windows.Controls.Docking.DockSite"/>, found through the popup's placement target when possible.</returns>
		public DockSite DockSite {
			get {
				if ((this.popup != null) && (this.popup.PlacementTarget != null)) {
					var dockSite = DockSite.GetDockSite(this.popup.PlacementTarget);
					if (dockSite != null)
						return dockSite;
				}
				return DockSite.GetDockSite(this);
			}
		}

		/// <summary>
		/// Overrides <see cref="M:System.Windows.Media.Visual.GetVisualChild(System.Int32)"/>, and returns a child at the specified index from a collection of child elements.
		/// </summary>
		/// <param name="index">The zero-based index of the requested child element in the collection.</param>
		/// <returns>
		/// The requested child element. This should not return null; if the provided index is out of range, an exception is thrown.
		/// </returns>
		protected override Visual GetVisualChild(int index) {
			switch(index) {
				case 0:
					return this.splitter;
				case 1:
					if (this.ChildDockingWindowContainer != null)
						return this.ChildDockingWindowContainer;
					break;
			}
			throw new ArgumentOutOfRangeException("index");
		}

		/// <summary>
		/// Gets a value indicating if the <see cref="Dock"/> is such that the popup is horizontally sliding.
		/// </summary>
		public bool IsHorizontal {
			get {
				return ((this.Dock == Dock.Left) || (this.Dock == Dock.Right));
			}
		}

		/// <summary>
		/// Measures the child elements to prepare for arranging them during the arrange pass.
		/// </summary>
		/// <param name="availableSize">The available size that parent elements can give to the child elements. A child element can request a larger space than what is available; the provided size might 
		/// be accommodated if scrolling is possible in the content model for the current element.</param>
		/// <returns>Returns the desired <see cref="T:System.Windows.Size"/>.</returns>
		protected override Size MeasureOverride(Size availableSize) {
			if ((this.ChildDockingWindowContainer != null) && (DockingHelper.IsFiniteValue(this.Slot))) {
				// Determine the slot
				double slot = (this.IsHorizontal ? availableSize.Width : availableSize.Height) - this.MinimumSlot;
				if (slot < 0)
					slot = 0;
				var actualSlot = Math.Min(this.Slot, slot);

				// Measure
				if (this.IsHorizontal) {
					this.ChildDockingWindowContainer.Measure(new Size(actualSlot, availableSize.Height));
					this.splitter.Measure(new Size(this.splitter.SplitterSize, availableSize.Height));
				}
				else {
					this.ChildDockingWindowContainer.Measure(new Size(availableSize.Width, actualSlot));
					this.splitter.Measure(new Size(availableSize.Width, this.splitter.SplitterSize));
				}
			}
			else {
				this.splitter.Measure(new Size());
			}
			return new Size();
		}

		/// <summary>
		/// Gets the minimum slot size of the hosted container.
		/// </summary>
		/// <returns>A <see cref="System.Double"/>.</returns>
		public double MinimumSlot {
			get {
				var dockSite = this.DockSite;
				if (dockSite != null)
					return dockSite.MinimumSlot;
				return 42;
			}
		}

		/// <summary>
		/// Called when the <see cref="P:System.Windows.UIElement.IsKeyboardFocusWithin"/> property value changes.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e) {
			base.OnIsKeyboardFocusWithinChanged(e);
			if (!this.IsKeyboardFocusWithin)
				OnPopupMouseLeave(new RoutedEventArgs(PopupMouseLeaveEvent, this));
		}

		/// <summary>
		/// Raises the <see cref="E:MouseEnter"/> event.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseEnter(MouseEventArgs e) {
			base.OnMouseEnter(e);
			OnPopupMouseEnter(new RoutedEventArgs(PopupMouseEnterEvent, this));
		}

		/// <summary>
		/// Raises the <see cref="E:MouseLeave"/> event.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseLeave(MouseEventArgs e) {
			base.OnMouseLeave(e);
			OnPopupMouseLeave(new RoutedEventArgs(PopupMouseLeaveEvent, this));
		}

		/// <summary>
		/// Raises the <see cref="PopupMouseEnter"/> event.
		/// </summary>
		/// <param name="e">A <see cref="RoutedEventArgs"/>.</param>
		protected virtual void OnPopupMouseEnter(RoutedEventArgs e) {
			this.RaiseEvent(e);
		}

		/// <summary>
		/// Raises the <see cref="PopupMouseLeave"/> event.
		/// </summary>
		/// <param name="e">A <see cref="RoutedEventArgs"/>.</param>
		protected virtual void OnPopupMouseLeave(RoutedEventArgs e) {
			this.RaiseEvent(e);
		}

		/// <summary>
		/// Gets the slot size.
		/// </summary>
		/// <value>A <see cref="Double"/></value>
		public double Slot {
			get { return (double)this.GetValue(SlotProperty); }
			internal set { this.SetValue(SlotPropertyKey, value); }
		}

		/// <summary>
		/// Gets the number of Visuals children.
		/// This is a WPF only member.
		/// </summary>
		protected override int VisualChildrenCount {
			get {
				return (this.ChildDockingWindowContainer != null ? 2 : 1);
			}
		}
	}
}
