namespace QuaneniaSoftware.Windows.Controls.Docking.Serialization {
	using System.Xml.Serialization;

	/// <summary>
	/// Represents an <see cref="XmlObjectBase"/> for serializing a <see cref="TabbedMdiContainer"/>.
	/// </summary>
	[XmlType("TabbedMdiContainer")]
	public class XmlTabbedMdiContainer : XmlDockingWindowContainer { }
}
