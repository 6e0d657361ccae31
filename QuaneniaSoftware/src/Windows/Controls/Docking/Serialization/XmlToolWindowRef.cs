namespace QuaneniaSoftware.Windows.Controls.Docking.Serialization {
	using System.Xml.Serialization;
	using QuaneniaSoftware.Windows.Serialization;

	/// <summary>
	/// Represents an <see cref="XmlObjectBase"/> for serializing a <see cref="ToolWindowRef"/>.
	/// </summary>
	[XmlType("ToolWindowRef")]
	public class XmlToolWindowRef : XmlDockingWindowRef { }

	/// <summary>
	/// Represents a collection of <see cref="XmlToolWindowRef"/> objects.
	/// </summary>
	public class XmlToolWindowRefCollection : DeferrableObservableCollection<XmlToolWindowRef> { }
}
