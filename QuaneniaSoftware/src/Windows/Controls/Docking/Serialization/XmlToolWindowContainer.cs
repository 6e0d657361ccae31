namespace QuaneniaSoftware.Windows.Controls.Docking.Serialization {
	using System.Xml.Serialization;
	using QuaneniaSoftware.Windows.Serialization;

	/// <summary>
	/// Represents an <see cref="XmlObjectBase"/> for serializing a <see cref="ToolWindowContainer"/>.
	/// </summary>
	[XmlType("ToolWindowContainer")]
	public class XmlToolWindowContainer : XmlDockingWindowContainer { }

	/// <summary>
	/// Represents a collection of <see cref="XmlToolWindowContainer"/> controls.
	/// </summary>
	public class XmlToolWindowContainerCollection : DeferrableObservableCollection<XmlToolWindowContainer> { }
}
