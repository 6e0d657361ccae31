namespace QuaneniaSoftware.Windows.Controls.Docking.Serialization {
	using System.Xml.Serialization;

	/// <summary>
	/// Represents an <see cref="XmlObjectBase"/> for serializing a <see cref="Track"/>.
	/// </summary>
	[XmlType("Track")]
	public class XmlTrack : XmlDockingObject { }
}
