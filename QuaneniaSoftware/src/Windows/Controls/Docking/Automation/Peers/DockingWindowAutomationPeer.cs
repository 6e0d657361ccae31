using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace QuaneniaSoftware.Windows.Controls.Docking.Automation.Peers {
	/// <summary>
	/// Implements peer support for <see cref="DockingWindow"/>.
	/// </summary>
	public class DockingWindowAutomationPeer : SelectorItemAutomationPeer {

		/// <summary>
		/// Initializes a new instance of the <see cref="DockingWindowAutomationPeer"/> class.
		/// </summary>
		public DockingWindowAutomationPeer(object owner, DockingWindowContainerAutomationPeer dockingWindowContainerAutomationPeer) : base(owner, dockingWindowContainerAutomationPeer) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="DockingWindowAutomationPeer"/> class.
		/// </summary>
		public DockingWindowAutomationPeer(object owner, StandardMdiHostAutomationPeer standardMdiHostAutomationPeer) : base(owner, standardMdiHostAutomationPeer) { }

		/// <summary>
		/// Gets a <see cref="AutomationControlType"/> indicating the type of automation peer this is.
		/// </summary>
		protected override AutomationControlType GetAutomationControlTypeCore() {
			return AutomationControlType.Pane;
		}

		/// <summary>
		/// Gets a collection of peers that correspond to the logical children of this automation peer.
		/// </summary>
		/// <returns>
		/// A collection of peers that correspond to the logical children.
		/// </returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
		protected override List<AutomationPeer> GetChildrenCore() {
			List<AutomationPeer> children = base.GetChildrenCore();


			// Get the current item being checked
			DockingWindow dockingWindow = this.GetDockingWindow();
			if (dockingWindow != null) {
				if (dockingWindow.IsSelected) {
					DockingWindowContainer dockingWindowContainer = this.ItemsControlAutomationPeer.Owner as DockingWindowContainer;
					if (dockingWindowContainer != null) {
						ContentPresenter selectedContentHost = dockingWindowContainer.SelectedContentHost;
						if (selectedContentHost != null) {
							// Add the selected tab page's children to this item's children
							List<AutomationPeer> frameworkElementChildren = new FrameworkElementAutomationPeer(selectedContentHost).GetChildren();
							if (frameworkElementChildren != null) {
								if (children == null) {
									return frameworkElementChildren;
								}
								else {
									children.AddRange(frameworkElementChildren);
								}
							}
						}
					}
				}
			}

			return children;
		}

		/// <summary>
		/// Provides a way to override the default return value for the <see cref="AutomationPeer.GetClassName" /> method.
		/// </summary>
		protected override string GetClassNameCore() {
			DockingWindow dockingWindow = this.GetDockingWindow();
			if (dockingWindow != null) return (dockingWindow.GetType().Name);
			return "DockingWindow";
		}

		/// <summary>
		/// Gets the <see cref="DockingWindow"/> associated with this automation peer.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		protected DockingWindow GetDockingWindow() {
			ItemsControl itemsControl = (ItemsControl)this.ItemsControlAutomationPeer.Owner;
			if (itemsControl == null) return null;
			return itemsControl.ItemContainerGenerator.ContainerFromItem(this.Item) as DockingWindow;
		}
	}
}
