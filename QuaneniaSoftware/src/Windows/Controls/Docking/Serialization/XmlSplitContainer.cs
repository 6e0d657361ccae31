namespace QuaneniaSoftware.Windows.Controls.Docking.Serialization {
	using System.Windows.Controls;
	using System.Xml.Serialization;
	using QuaneniaSoftware.Windows.Serialization;

	/// <summary>
	/// Represents an <see cref="XmlObjectBase"/> for serializing a <see cref="SplitContainer"/>.
	/// </summary>
	[XmlType("SplitContainer")]
	public class XmlSplitContainer : XmlSizedDockingObject {
		private Orientation orientation;
		private XmlDockingObjectCollection children = new XmlDockingObjectCollection();

        /// <summary>
        /// Gets the children.
        /// </summary>
        /// <value>The children.</value>
        [XmlElement("UIElement")]
        public XmlDockingObjectCollection Children { get { return children; } }
        /// <summary>
        /// Gets or sets the orientation.
        /// </summary>
        /// <value>The orientation.</value>
        [XmlAttribute]
        public Orientation Orientation { get { return orientation; } set { orientation = value; } }
    }
}
