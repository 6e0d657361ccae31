namespace QuaneniaSoftware.Windows.Controls.Docking {
	using System;
	using System.ComponentModel;
	using System.Collections;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Collections.Specialized;
	using System.Diagnostics.CodeAnalysis;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Markup;
	using System.Windows.Media;
	using QuaneniaSoftware.Products.Docking;
	using QuaneniaSoftware.Windows.Controls.Docking;
	using QuaneniaSoftware.Windows.Controls.Docking.Primitives;

	/// <summary>
	/// Represents a container that manages the arrangement of child elements within a split layout using splitters.
	/// </summary>
	[ContentProperty("Children")]
	public class SplitContainer : FrameworkElement {
		private ObservableCollection<FrameworkElement> childrenCollection;
		private List<ContainerSplitter> splitters;
	
		/// <summary>
		/// Identifies the <see cref="Orientation"/> property.
		/// </summary>
		public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register(
			"Orientation",
			typeof(Orientation),
			typeof(SplitContainer),
			new FrameworkPropertyMetadata(Orientation.Horizontal, OrientationChanged));
	

		//
		// Internal Properties
		//
	
	
		private double SplitterSize {
			get { return (double)GetValue(DockSite.SplitterSizeProperty); }
		}




		/// <summary>
		/// Identifies the attached property that holds the size of a child along the orientation of the container.
		/// </summary>
		private static readonly DependencyProperty desiredSizeProperty = DependencyProperty.RegisterAttached(
			"DesiredSize",
			typeof(double),
			typeof(SplitContainer),
			new FrameworkPropertyMetadata(Double.NaN));

		/// <summary>
		/// Initializes the <see cref="SplitContainer"/> type.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]  // Perf is more important
		static SplitContainer() {
			// Override metadata
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
				typeof(SplitContainer),
				new FrameworkPropertyMetadata(typeof(SplitContainer)));
		}
	
		/// <summary>
		/// Initializes a new instance of the <see cref="SplitContainer"/> class.
		/// </summary>
		public SplitContainer() {
			this.childrenCollection = new ObservableCollection<FrameworkElement>();
			this.childrenCollection.CollectionChanged += new NotifyCollectionChangedEventHandler(ChildrenCollection_CollectionChanged);
			this.splitters = new List<ContainerSplitter>();
		
			this.UniqueId = Guid.NewGuid();
		}

		/// <summary>
		/// Adds the specified element as the last child of the container.
		/// </summary>
		/// <param name="element">The element to add.</param>
		/// <param name="actualSize">The actual size of the element.</param>
		internal void AppendChild(FrameworkElement element, Size actualSize) {
			this.InsertChild(this.childrenCollection.Count, element, actualSize);
		}

		/// <summary>
		/// Inserts the specified element in the element collection at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index at which the element is to be inserted.</param>
		/// <param name="element">The element to insert.</param>
		/// <param name="actualSize">The actual size of the element.</param>
		internal void InsertChild(int index, FrameworkElement element, Size actualSize) {
			if (this.childrenCollection.Contains(element)) throw new ArgumentException(SR.GetString(SRName.ExSplitContainerChildAlreadyAdded, "element"));

			this.DistributeAvailableSpace();

			this.childrenCollection.Insert(index, element);

			SetSplitterSize(element, this.IsHorizontal ? actualSize.Width : actualSize.Height);
		}

		/// <summary>
		/// Removes the specified element from the children.
		/// </summary>
		/// <param name="element">The element to remove.</param>
		internal void RemoveChild(FrameworkElement element) {
			if (!this.childrenCollection.Contains(element)) throw new ArgumentException(SR.GetString(SRName.ExSplitContainerChildMissing, "element"));

			this.DistributeAvailableSpace();
		
			// Store the space taken up by the displayed children
			double availableSpace = this.GetDisplayedChildrenSize();
		
			// Remove the element
			this.childrenCollection.Remove(element);

			// Force a leftover space distribution
			this.DistributeLeftoverSpace(availableSpace + this.SplitterSize);
		}

		/// <summary>
		/// Replaces an element in the collection with a new element while preserving the current desired size of the old element.
		/// </summary>
		/// <param name="newElement">The new element.</param>
		/// <param name="oldElement">The old element.</param>
		internal void ReplaceChild(FrameworkElement newElement, FrameworkElement oldElement) {
			if (this.childrenCollection.Contains(newElement)) throw new ArgumentException(SR.GetString(SRName.ExSplitContainerChildAlreadyAdded, "newElement"));
			if (!this.childrenCollection.Contains(oldElement)) throw new ArgumentException(SR.GetString(SRName.ExSplitContainerChildMissing, "oldElement"));
		
			this.SnapDesiredSize();
		
			// Store the desired size of the old element
			double desiredSize = GetSplitterSize(oldElement);

			// Remove the old element
			int index = this.childrenCollection.IndexOf(oldElement);
			this.childrenCollection.RemoveAt(index);
		
			// Insert the new element
			this.childrenCollection.Insert(index, newElement);
		
			// Set the proper desired size for the new element
			SetSplitterSize(newElement, desiredSize);
		}
	
		/// <summary>
		/// Moves the children of the specified split container into this container beside the specified element.
		/// </summary>
		/// <param name="splitContainer">The split container whose children are moved.</param>
		/// <param name="element">The element beside which the children are inserted.</param>
		/// <param name="addAfter">Indicates whether the children are added after <paramref name="element"/>.</param>
		internal void TransferChild(SplitContainer splitContainer, FrameworkElement element, bool addAfter) {
			if (!this.childrenCollection.Contains(element)) throw new ArgumentException(SR.GetString(SRName.ExSplitContainerChildMissing, "element"));

			this.DistributeAvailableSpace();

			double availableSpace = this.GetDisplayedChildrenSize();
			if (availableSpace == 0)
				availableSpace = (this.Orientation == Orientation.Horizontal ? this.ActualWidth : this.ActualHeight);

			// Compute the desired size that the split container should ask for
			Size controlSize = this.GetControlSizeForState(splitContainer);
			double elementOrigSize = (this.IsHorizontal ? controlSize.Width : controlSize.Height);
			double myRequestedSize = Math.Min(elementOrigSize, (availableSpace - this.SplitterSize) / 2);

			// Reduce the desired size of this container by the size the children asks for
			this.DistributeLeftoverSpace(availableSpace - myRequestedSize - this.SplitterSize);

			// Set the desired size of the split container
			splitContainer.DistributeLeftoverSpace(myRequestedSize);

			// Move the child elements
			int index = this.childrenCollection.IndexOf(element) + (addAfter ? 1 : 0);
			while (splitContainer.childrenCollection.Count > 0) {
				// Store the desired size of the first element
				FrameworkElement firstElement = splitContainer.childrenCollection[0];
				double firstElementDesiredSize = SplitContainer.GetSplitterSize(firstElement);

				// Remove the first element
				splitContainer.childrenCollection.Remove(firstElement);

				// Add the element to this collection
				this.childrenCollection.Insert(index++, firstElement);

				// Set the desired size of the first element
				SetSplitterSize(firstElement, firstElementDesiredSize);
			}
		}


	
		/// <summary>
		/// Inserts a new element beside the specified element.
		/// </summary>
		/// <param name="newElement">The new element.</param>
		/// <param name="wrapElement">The element beside which the new element is inserted.</param>
		/// <param name="addAfter">Indicates whether the new element should be added after <paramref name="wrapElement"/>.</param>
		internal void InsertChildRelativeTo(FrameworkElement newElement, FrameworkElement wrapElement, bool addAfter) {
			if (this.childrenCollection.Contains(newElement)) throw new ArgumentException(SR.GetString(SRName.ExSplitContainerChildAlreadyAdded, "newElement"));
			if (!this.childrenCollection.Contains(wrapElement)) throw new ArgumentException(SR.GetString(SRName.ExSplitContainerChildMissing, "wrapElement"));

			this.DistributeAvailableSpace();

			// Determine how much space is being used by this container
			double availableSpace = this.GetDisplayedChildrenSize();
			if (availableSpace == 0)
				availableSpace = (this.Orientation == Orientation.Horizontal ? this.ActualWidth : this.ActualHeight);
			if (availableSpace == 0) {
				Size controlSize = DockSite.GetControlSize(this);
				availableSpace = (this.Orientation == Orientation.Horizontal ? controlSize.Width : controlSize.Height);
			}

			Size availableSize = this.GetControlSizeForState(newElement);
			double size = (this.IsHorizontal ? availableSize.Width : availableSize.Height);

			// Compute the desired size that the element should ask for
			double myRequestedSize = Math.Min(size, (availableSpace - this.SplitterSize) / 2);

			// Reduce the desired size of the other children by the size the element asks for
			this.DistributeLeftoverSpace(availableSpace - myRequestedSize - this.SplitterSize);

			// Add the new element where appropriate
			int index = this.childrenCollection.IndexOf(wrapElement) + (addAfter ? 1 : 0);
			childrenCollection.Insert(index, newElement);
			SetSplitterSize(newElement, myRequestedSize);
		}
	
	
		//
		// Private Properties
		//
	
		/// <summary>
		/// Distributes the space available to the container among the children.
		/// </summary>
		/// <returns>The space that was distributed.</returns>
		private double DistributeAvailableSpace() {
			return this.GetSpace(this.AvailableSize);
		}
		
		/// <summary>
		/// Gets a list of children that are not displayed.
		/// </summary>
		private List<FrameworkElement> HiddenChildren {
			get {
				return new List<FrameworkElement>(this.childrenCollection).ConvertAll<FrameworkElement>(
					delegate(FrameworkElement element) { return (this.IsDisplayed(element) ? null : element); }).FindAll(
					delegate(FrameworkElement element) { return (element != null); });
			}
		}
	
		/// <summary>
		/// Gets a list of children that receive the leftover space.
		/// </summary>
		private List<FrameworkElement> FillChildren {
			get {
				return new List<FrameworkElement>(this.childrenCollection).ConvertAll<FrameworkElement>(
					delegate(FrameworkElement element) { return (DockSite.IsFillElement(element) ? element : null); }).FindAll(
					delegate(FrameworkElement element) { return (element != null); });
			}
		}
	
		/// <summary>
		/// Gets the amount of space taken up by the splitters.
		/// </summary>
		private double SplitterSpace {
			get {
				return Math.Max((this.GetDisplayedChildren().Count - 1) * SplitterSize, 0);
			}
		}
	
		/// <summary>
		/// Gets the children that are displayed.
		/// </summary>
		/// <returns>The children that are displayed.</returns>
		internal List<FrameworkElement> GetDisplayedChildren() {
			return new List<FrameworkElement>(this.childrenCollection).ConvertAll<FrameworkElement>(
				delegate(FrameworkElement element) { return (this.IsDisplayed(element) ? element : null); }).FindAll(
				delegate(FrameworkElement element) { return (element != null); });
		}
	
	
		//
		// Private Members
		//
	
		/// <summary>
		/// Gets the sum of the desired sizes of the displayed children.
		/// </summary>
		/// <returns>The sum of the desired sizes.</returns>
		private double GetDisplayedChildrenSize() {
			double size = 0;
			foreach (FrameworkElement element in this.GetDisplayedChildren())
				size += GetSplitterSize(element);
			return size;
		}
	
		/// <summary>
		/// Ensures that each child is at least as large as the minimum slot, taking the space from the larger children.
		/// </summary>
		private void EnforceMinimumSlot() {
			double missingSize = 0;
			double spareSize = 0;
		
			// Grow the children that are too small and sum the space above the minimum of the others
			foreach (FrameworkElement element in this.childrenCollection) {
				double size = GetSplitterSize(element);
				if (size <= this.MinimumSlot) {
					missingSize += this.MinimumSlot - size;
					SetSplitterSize(element, this.MinimumSlot);
				}
				else
					spareSize += size - this.MinimumSlot;
			}

			if (!(missingSize > 0)) return;

			// Compute the ratio by which the larger children shrink
			double ratio = (spareSize - missingSize) / spareSize;
			if ((!DockingHelper.IsFiniteValue(ratio)) || (ratio < 0)) ratio = 0;
		
			foreach (FrameworkElement element in this.childrenCollection) {
				double itemSize = GetSplitterSize(element);
				if (itemSize > this.MinimumSlot) {
					double newItemSize = ((itemSize - this.MinimumSlot) * ratio) + this.MinimumSlot;
					missingSize -= itemSize - newItemSize;
					spareSize -= itemSize - newItemSize;
					SetSplitterSize(element, newItemSize);
				}
			}

			if (!(missingSize > 0)) return;

			// Take the remaining space equally from all children
			double reduction = missingSize / this.childrenCollection.Count;
			foreach (FrameworkElement element in this.childrenCollection)
				SetSplitterSize(element, Math.Max(GetSplitterSize(element) - reduction, 0));
		}
	
		/// <summary>
		/// Distributes the leftover space to the children.
		/// </summary>
		/// <param name="sizeToAlloc">The size to allocate.</param>
		/// <returns>The size that was allocated.</returns>
		private double DistributeLeftoverSpace(double sizeToAlloc) {
			sizeToAlloc = Math.Max(sizeToAlloc, 0);
			this.ScaleChildren(sizeToAlloc);
		
			double size = this.GetDisplayedChildrenSize();
			if (sizeToAlloc == size) return sizeToAlloc;
		
			List<FrameworkElement> sizedChildren = this.FillChildren;
			List<FrameworkElement> targetChildren = new List<FrameworkElement>();
		
			// If there are no fill children,
			if (sizedChildren.Count == 0) {
				// Spread among all...
				sizedChildren.AddRange(this.GetDisplayedChildren());
				targetChildren.AddRange(this.childrenCollection);
			}
			else
				targetChildren.AddRange(sizedChildren);
		
			// Sum the desired sizes of the children that take the leftover space
			double desiredSize = 0;
			foreach (FrameworkElement element in sizedChildren) desiredSize += GetSplitterSize(element);
			double ratio = (sizeToAlloc - (size - desiredSize)) / desiredSize;
			double itemSize = (sizeToAlloc - (size - desiredSize)) / sizedChildren.Count;

			if (DockingHelper.IsFiniteValue(ratio)) {
				foreach (FrameworkElement element in targetChildren)
					SetSplitterSize(element, GetSplitterSize(element) * ratio);
			}
			else if (DockingHelper.IsFiniteValue(itemSize)) {
				foreach (FrameworkElement element in targetChildren)
					SetSplitterSize(element, itemSize);
			}

			return sizeToAlloc;
		}
	
		/// <summary>
		/// Gets whether the specified element is displayed.
		/// </summary>
		private bool IsDisplayed(FrameworkElement element) {
			DockSite dockSite = this.DockSite;
			return ((dockSite == null) ? true : dockSite.IsDisplayed(element));
		}
	
		/// <summary>
		/// Handles changes to the children collection.
		/// </summary>
		private void ChildrenCollection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
			if ((e.Action == NotifyCollectionChangedAction.Reset) && (!DesignerProperties.GetIsInDesignMode(this)))
				// We can't resolve a single item in the argument
				throw new InvalidOperationException(SR.GetString(SRName.ExSplitContainerChildrenCollectionReset));
		
			switch (e.Action) {
				case NotifyCollectionChangedAction.Add:
				case NotifyCollectionChangedAction.Remove:
				case NotifyCollectionChangedAction.Replace:
					if (e.OldItems != null) {
						// Remove the logical/visual relationship
						foreach (Object oldItem in e.OldItems) {
							FrameworkElement element = (FrameworkElement)oldItem;
							this.RemoveLogicalChild(element);
							this.RemoveVisualChild(element);
						}
					}
		
					if (e.NewItems != null)
						// Create the logical/visual relationship
						foreach (Object newItem in e.NewItems) {
							FrameworkElement element = (FrameworkElement)newItem;
							this.AddLogicalChild(element);
							this.AddVisualChild(element);
						}
					break;
			}

			this.EnsureSplitterCount();
		
			this.InvalidateMeasure();
		}
	
		/// <summary>
		/// Gets the available size.
		/// </summary>
		private Size AvailableSize {
			get {
				// If the control width was set, default to that
				if (DependencyPropertyHelper.GetValueSource(this, DockSite.ControlSizeProperty).BaseValueSource != BaseValueSource.Default) return DockSite.GetControlSize(this);
			
				// Otherwise, the max size we can get is really just infinity
				return new Size(1000000, 1000000);
			}
		}

		/// <summary>
		/// Gets the control size for the specified layout element.
		/// </summary>
		/// <param name="layoutElement">The layout element.</param>
		/// <returns>The control size.</returns>
		private Size GetControlSizeForState(DependencyObject layoutElement) {
			// Check if there is a set control width
			ValueSource valueSource = DependencyPropertyHelper.GetValueSource(layoutElement, DockSite.ControlSizeProperty);
			if (valueSource.BaseValueSource == BaseValueSource.Default) {
				// If a dock site, return its default control size
				DockSite dockSite = this.DockSite;
				if (dockSite != null) return dockSite.DefaultControlSize;
			}
		
			return DockSite.GetControlSizeForState(layoutElement, DockingWindow.GetState(this));
		}
	
		/// <summary>
		/// Ensures that exactly one splitter exists for each child.
		/// </summary>
		private void EnsureSplitterCount() {
			// Remove splitters if there are too many
			while (this.splitters.Count > this.childrenCollection.Count) {
				ContainerSplitter splitter = this.splitters[this.splitters.Count - 1];
				this.RemoveVisualChild(splitter);
				this.splitters.Remove(splitter);
			}
		
			// Create new splitters if there are too few
			while (this.splitters.Count < this.childrenCollection.Count) {
				ContainerSplitter splitter = new ContainerSplitter(this.Orientation);
				this.AddVisualChild(splitter);
				this.splitters.Add(splitter);
			}
		}
	
		/// <summary>
		/// Arranges all of the children of the container.
		/// </summary>
		/// <param name="finalSize">The final size of the container.</param>
		/// <returns>The actual size used by the container.</returns>
		protected override Size ArrangeOverride(Size finalSize) {
			// Save the control size in the DockSite control size property so that it can be used by layout serialization or whomever
			DockSite.SetControlSize(this, finalSize);
		
			// Update all sizes of children
			this.GetSpace(finalSize);
			this.EnforceMinimumSlot();
		
			FrameworkElement previousElement = null;
			int index = 0;
			double position = 0;
			double previousElementWidth = 0;
		
			List<FrameworkElement> children = this.GetDisplayedChildren();
		
			foreach (FrameworkElement child in children) {
				// If there is a previous child, set the splitter
				if (previousElement != null) {
					ContainerSplitter splitter = this.splitters[index++];
					splitter.PreviousElement = previousElement;
					splitter.NextElement = child;
				
					Rect splitterRect;
					if (this.IsHorizontal)
						splitterRect = new Rect(position, 0, splitter.SplitterSize, finalSize.Height);
					else
						splitterRect = new Rect(0, position, finalSize.Width, splitter.SplitterSize);
				
					splitter.Arrange(splitterRect);
				
					position += splitter.SplitterSize;
				}

				previousElement = child;
				previousElementWidth = GetSplitterSize(child);

				// Set the bounds of this layout element
				if (this.IsHorizontal)
					child.Arrange(new Rect(position, 0, previousElementWidth, finalSize.Height));
				else
					child.Arrange(new Rect(0, position, finalSize.Width, previousElementWidth));

				position += previousElementWidth;
			}

			// Hide all children that are not displayed
			foreach (FrameworkElement child in this.HiddenChildren) {
				child.Arrange(new Rect());
			}

			// Hide all splitters that haven't been used
			while (index < this.splitters.Count) {
				this.splitters[index++].Arrange(new Rect());
			}
		
			return finalSize;
		}


		/// <summary>
		/// Gets the collection of children.
		/// </summary>
		/// <value>The collection of children.</value>
		public ObservableCollection<FrameworkElement> Children {
			get { return this.childrenCollection; }
		}

		/// <summary>
		/// Gets the <see cref="DockSite"/> that hosts this control, or null if none was found.
		/// </summary>
		/// <value>The <see cref="DockSite"/> that hosts this control.</value>
		public DockSite DockSite {
			get { return QuaneniaSoftware.Windows.Controls.Docking.DockSite.GetDockSite(this); }
		}
	
		/// <summary>
		/// Gets the number of visual child elements within this element.
		/// </summary>
		/// <value>The number of visual child elements within this element.</value>
		protected override int VisualChildrenCount {
			get { return this.childrenCollection.Count + this.splitters.Count; }
		}
	
		/// <summary>
		/// Returns a child at the specified index from a collection of child elements.
		/// </summary>
		/// <param name="index">The zero-based index of the requested child element in the collection.</param>
		/// <returns>The requested child element.</returns>
		protected override Visual GetVisualChild(int index) {
			if (index < 0) throw new ArgumentOutOfRangeException("index");

			if (index < this.childrenCollection.Count) return this.childrenCollection[index];
			if (index < this.childrenCollection.Count + this.splitters.Count) return this.splitters[index - this.childrenCollection.Count];
		
			throw new ArgumentOutOfRangeException("index");
		}
	
		/// <summary>
		/// Gets an enumerator that can traverse the logical children for this element.
		/// </summary>
		/// <value>An enumerator that can traverse the logical children for this element.</value>
		protected override IEnumerator LogicalChildren {
			get { return this.childrenCollection.GetEnumerator(); }
		}
	
		/// <summary>
		/// Measures all children of the container to determine its desired size.
		/// </summary>
		/// <param name="availableSize">The size available to the container.</param>
		/// <returns>The desired size.</returns>
		protected override Size MeasureOverride(Size availableSize) {
			// If not yet loaded, use a large size for an empty dimension
			if (!IsLoaded) {
				if (this.IsHorizontal && (availableSize.Width == 0)) availableSize = new Size(10000, availableSize.Height);
				else if (!this.IsHorizontal && (availableSize.Height == 0)) availableSize = new Size(availableSize.Width, 10000);
			}
		
			// Distribute the available space among the children
			double availableSpace = this.GetSpace(availableSize);
			this.EnforceMinimumSlot();

			double splitterSpace = this.SplitterSpace;
			double width = (this.IsHorizontal ? splitterSpace : 0);
			double height = (this.IsHorizontal ? 0 : splitterSpace);

			foreach (FrameworkElement child in this.childrenCollection) {
				double myRequestedSize = GetSplitterSize(child);
				if ((myRequestedSize > 0) && (Double.IsPositiveInfinity(availableSpace))) myRequestedSize = availableSpace;

				if (this.IsHorizontal) {
					child.Measure(new Size(myRequestedSize, availableSize.Height));
					if (this.IsDisplayed(child)) {
						child.Visibility = Visibility.Visible;
						width += child.DesiredSize.Width;
						height = Math.Max(height, child.DesiredSize.Height);
					}
					else
						child.Visibility = Visibility.Hidden;
				}
				else {
					child.Measure(new Size(availableSize.Width, myRequestedSize));
					if (this.IsDisplayed(child)) {
						child.Visibility = Visibility.Visible;
						width = Math.Max(width, child.DesiredSize.Width);
						height += child.DesiredSize.Height;
					}
					else
						child.Visibility = Visibility.Hidden;
				}
			}
	
			return new Size(width, height);
		}
	
		/// <summary>
		/// Raises the <see cref="FrameworkElement.Initialized"/> event.
		/// </summary>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		protected override void OnInitialized(EventArgs e) {
			base.OnInitialized(e);
		
			if (!DockSite.IsFillElement(this)) return;
		
			// Reset any sizes to proper sizes
			foreach (FrameworkElement element in this.childrenCollection) {
				if (DockSite.IsFillElement(element)) continue;

				double desiredSize = GetSplitterSize(element);
				if ((!DockingHelper.IsFiniteValue(desiredSize)) || (desiredSize == 0)) {
					Size controlSizeForState = this.GetControlSizeForState(element);
					if (IsHorizontal) SetSplitterSize(element, controlSizeForState.Width);
					else SetSplitterSize(element, controlSizeForState.Height);
				}
			}
		}
	
		/// <summary>
		/// Called when the orientation has been changed.
		/// </summary>
		protected virtual void OnOrientationChanged() {
			// Invalidate measurement
			InvalidateMeasure();
		}

		/// <summary>
		/// Gets or sets the direction left-to-right or top-to-bottom in which child items are arranged.
		/// This is a dependency property.
		/// </summary>
		/// <value>One of the <see cref="Orientation"/> values. The default value is <see cref="Orientation.Horizontal"/>.</value>
		public Orientation Orientation {
			get { return (Orientation)GetValue(OrientationProperty); }
			set { SetValue(OrientationProperty, value); }
		}
	
		/// <summary>
		/// Gets the unique identifier for the split container.
		/// </summary>
		/// <value>The unique identifier for the split container.</value>
		public Guid UniqueId {
			get { return (Guid)GetValue(DockSite.UniqueIdProperty); }
			internal set { SetValue(DockSite.DockSiteKey, value); }
		}
	
		#region Private Static Members
	
		/// <summary>
		/// Clears the locally set desired size value.
		/// </summary>
		/// <param name="element">The element.</param>
		internal static void ClearSplitterSize(DependencyObject element) {
			element.ClearValue(desiredSizeProperty);
		}
	
		/// <summary>
		/// Gets the desired size.
		/// </summary>
		/// <param name="element">The element.</param>
		/// <returns>The value.</returns>
		internal static double GetSplitterSize(DependencyObject element) {
			if (element == null) throw new ArgumentNullException("element");
			return (double)element.GetValue(desiredSizeProperty);
		}

		/// <summary>
		/// Gets the value indicating if the specified object has a set desired size.
		/// </summary>
		/// <param name="obj">The object to test.</param>
		/// <returns>
		/// If the desired size is set, <see langword="true"/>; otherwise, <see langword="false"/>.
		/// </returns>
		internal static bool HasSplitterSize(DependencyObject obj) {
			double size = GetSplitterSize(obj);
			return (!Double.IsNaN(size));
		}
	
		/// <summary>
		/// Sets the desired size.
		/// </summary>
		/// <param name="element">The element.</param>
		/// <param name="size">The value.</param>
		internal static void SetSplitterSize(DependencyObject element, double size) {
			if (element == null) throw new ArgumentNullException("element");
			if (Double.IsPositiveInfinity(size)) size = 0;
			element.SetValue(desiredSizeProperty, size);
		}
	
		#endregion Private Static Members

		#region Private Members - Misc

		/// <summary>
		/// The callback method that is  called whenever orientation changes.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
		private static void OrientationChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			SplitContainer splitContainer = (SplitContainer)sender;
			splitContainer.OnOrientationChanged();
		}
	
		/// <summary>
		/// Gets a value indicating if the orientation is horizontal.
		/// </summary>
		private bool IsHorizontal {
			get { return (this.Orientation == Orientation.Horizontal); }
		}
	
		/// <summary>
		/// Gets the minimum slot size.
		/// </summary>
		internal double MinimumSlot {
			get {
				DockSite dockSite = this.DockSite;
				if (dockSite == null) return 42;
				return dockSite.MinimumSlot;
			}
		}
	
		/// <summary>
		/// Sizes the children without a set desired size from the available size of the container.
		/// </summary>
		private void SnapDesiredSize() {
			Size availableSize = this.AvailableSize;
			double size;
			double pixelSize;
		
			if (this.IsHorizontal) {
				size = availableSize.Width;
				pixelSize = size - this.SplitterSpace;
			} else {
				size = availableSize.Height;
				pixelSize = size - this.SplitterSpace;
			}

			this.ScaleChildren(pixelSize);
		}
	
		/// <summary>
		/// Gives the children without a set desired size a share of the space left by the sized children,
		/// proportional to their control sizes.
		/// </summary>
		/// <param name="size">The total size to share.</param>
		private void ScaleChildren(double size) {
			int unsizedChildrenCount = 0;
			double sizedSpace = 0;
			double totalSpace = 0;

			// Sum the space of the displayed sized children and the control sizes of the unsized children
			foreach (FrameworkElement child in this.childrenCollection) {
				if (HasSplitterSize(child)) {
					if (this.IsDisplayed(child))
						sizedSpace += GetSplitterSize(child);
				}
				else {
					unsizedChildrenCount++;

					Size controlSize = this.GetControlSizeForState(child);
					totalSpace += (this.IsHorizontal ? controlSize.Width : controlSize.Height);
				}
			}

			if (unsizedChildrenCount <= 0) return;

			foreach (FrameworkElement child in this.childrenCollection) {
				if (!HasSplitterSize(child)) {
					Size controlSize = this.GetControlSizeForState(child);
					double ratio = (this.IsHorizontal ? controlSize.Width : controlSize.Height) / totalSpace;
					SetSplitterSize(child, Math.Max((size - sizedSpace) * ratio, 0));
				}
			}
		}

		/// <summary>
		/// Distributes the space of the specified size, less the splitter space, among the children.
		/// </summary>
		/// <param name="size">The size to measure.</param>
		/// <returns>The space that was distributed.</returns>
		private double GetSpace(Size size) {
		
			double availableSize = ((this.IsHorizontal) ? size.Width : size.Height);

			// Subtract the space taken up by the splitters
			availableSize = availableSize - this.SplitterSpace;

			return this.DistributeLeftoverSpace(availableSize);
		}
	

		#endregion Private Members - Misc
	}
}
