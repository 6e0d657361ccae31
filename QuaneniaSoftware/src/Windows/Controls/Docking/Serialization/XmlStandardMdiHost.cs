namespace QuaneniaSoftware.Windows.Controls.Docking.Serialization {
	using System.Xml.Serialization;
	using QuaneniaSoftware.Windows.Serialization;

	/// <summary>
	/// Represents an <see cref="XmlObjectBase"/> for serializing a <see cref="StandardMdiHost"/>.
	/// </summary>
	[XmlType("StandardMdiHost")]
	public class XmlStandardMdiHost : XmlObjectBase {
		private XmlDockingObjectCollection children = new XmlDockingObjectCollection();

        /// <summary>
        /// Gets the children.
        /// </summary>
        /// <value>The children.</value>
        [XmlElement("UIElement")]
        public XmlDockingObjectCollection Children { get { return children; } }
    }
}
