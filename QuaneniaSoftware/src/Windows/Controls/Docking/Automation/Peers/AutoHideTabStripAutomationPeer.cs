using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;

namespace QuaneniaSoftware.Windows.Controls.Docking.Automation.Peers {
  /// <summary>
  /// Exposes AutoHideTabStrip types to UI automation.
  /// </summary>
  public class AutoHideTabStripAutomationPeer : FrameworkElementAutomationPeer {

    /// <summary>
    /// Initializes a new instance of the <see cref="AutoHideTabStripAutomationPeer"/> class.
    /// </summary>
    /// <param name="owner">The element that is associated with this <see cref="AutoHideTabStripAutomationPeer"/>.</param>
    public AutoHideTabStripAutomationPeer(QuaneniaSoftware.Windows.Controls.Docking.Primitives.AutoHideTabStrip owner)
      : base(owner) {
    }


    /// <summary>
    /// Gets the control type for the <see cref="QuaneniaSoftware.Windows.Controls.Docking.Primitives.AutoHideTabStrip"/>.
    /// </summary>
    /// <returns>The control type of the <see cref="QuaneniaSoftware.Windows.Controls.Docking.Primitives.AutoHideTabStrip"/>.</returns>
    protected override AutomationControlType GetAutomationControlTypeCore() {
      return AutomationControlType.Custom;
    }


    /// <summary>
    /// Gets the class name for the <see cref="QuaneniaSoftware.Windows.Controls.Docking.Primitives.AutoHideTabStrip"/>.
    /// </summary>
    /// <returns>The class name for the <see cref="QuaneniaSoftware.Windows.Controls.Docking.Primitives.AutoHideTabStrip"/>.</returns>
    protected override string GetClassNameCore() {
      return this.Owner.GetType().Name;
    }


    /// <summary>
    /// Gets the collection of child elements of the <see cref="QuaneniaSoftware.Windows.Controls.Docking.Primitives.AutoHideTabStrip"/>.
    /// </summary>
    /// <returns>Always <see langword="null"/>.</returns>
    [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
    protected override List<AutomationPeer> GetChildrenCore() {
      return null;
    }


    /// <summary>
    /// Gets a value that indicates whether the AutoHideTabStrip is content.
    /// </summary>
    /// <returns>Always <see langword="false"/>.</returns>
    protected override bool IsControlElementCore() {
      return false;
    }
  }
}
