using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;

namespace QuaneniaSoftware.Windows.Controls.Docking.Switching
{
	
    /////////////////////////////////////////////////////////////////////////////////////////////

	///<summary>Represents a <see cref="ListBox"/> used by the switcher.</summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class SwitcherListBox : ListBox
	{

		/// <summary>Invokes when the <see cref="Selector.SelectionChanged"/> event is invoked.</summary>
		/// <param name="e">A <see cref="SelectionChangedEventArgs"/> that contains the event data.</param>
		protected override void OnSelectionChanged(SelectionChangedEventArgs e)
		{
			base.OnSelectionChanged(e);
			this.Invalidate();
			this.EnsureSelectionVisibility();
			if (this.SelectedIndex == -1)
				return;
			ListBoxItem item = this.ItemContainerGenerator.ContainerFromIndex(this.SelectedIndex) as ListBoxItem;
			if (item == null)
				return;
			if (!item.Focusable)
				return;
			this.UpdateLayout();
			item.Focus();
		}
		
		/// <summary>Invokes when the <see cref="FrameworkElement.KeyDown"/> event is invoked.</summary>
		/// <param name="e">A <see cref="KeyEventArgs"/> that contains the event data.</param>
		/// <overrides>Control.OnKeyDown</overrides>
		protected override void OnKeyDown(KeyEventArgs e)
		{
		}

		///<summary>Selects the first item.</summary>
		public bool SelectFirst()
		{
			return SelectIndex(0);
		}

		///<summary>Ensures that the selected item is visible.</summary>
		internal virtual void EnsureSelectionVisibility()
		{
		}

		///<summary>Forces child elements of the switcher window to update their state.</summary>
		internal virtual void Invalidate()
		{
		}

		/// <summary>This method is invoked when the items change.</summary>
		/// <param name="e">Information about the change.</param>
		/// <overrides>ItemsControl.OnItemsChanged</overrides>
		protected override void OnItemsChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			base.OnItemsChanged(e);
			this.Invalidate();
		}

		/// <summary>Selects the item at the specified index.</summary>
		public bool SelectIndex(int index)
		{
			if (index < 0)
				return false;
			if (index >= this.Items.Count)
				return false;
			if (this.IsKeyboardFocusWithin)
				this.Focus();
			this.SelectedIndex = index;
			return true;
		}

		///<summary>Selects the last item.</summary>
		public bool SelectLast()
		{
			return SelectIndex(this.Items.Count - 1);
		}

		///<summary>Selects the next item.</summary>
		public bool SelectNext()
		{
			return SelectIndex(this.SelectedIndex + 1);
		}
		
		///<summary>Selects the previous item.</summary>
		public bool SelectPrevious()
		{
			return SelectIndex(this.SelectedIndex - 1);
		}
		
		[SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		static SwitcherListBox()
		{
			Control.IsTabStopProperty.OverrideMetadata(typeof(SwitcherListBox), new FrameworkPropertyMetadata(false));
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(SwitcherListBox), new FrameworkPropertyMetadata(typeof(SwitcherListBox)));

			//If this isn't overridden, selecting the same item causes the Selector.Selection changed event to fire off twice
			Selector.SelectedItemProperty.OverrideMetadata(typeof(SwitcherListBox), new FrameworkPropertyMetadata(null, null, new CoerceValueCallback(CoerceSelectedItem)));
		}

		private static object CoerceSelectedItem(DependencyObject source, object value)
		{
			return value;
		}

	}
	
    /////////////////////////////////////////////////////////////////////////////////////////////
	
}
