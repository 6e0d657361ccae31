namespace QuaneniaSoftware.Windows.Controls.Docking.Serialization {
	using System.Xml.Serialization;
	using QuaneniaSoftware.Windows.Serialization;

	/// <summary>
	/// Represents an <see cref="XmlObjectBase"/> for serializing a <see cref="Workspace"/>.
	/// </summary>
	[XmlType("Workspace")]
	public class XmlWorkspace : XmlSizedDockingObject {
		private XmlObjectBase content;

        /// <summary>
        /// Gets or sets the content.
        /// </summary>
        /// <value>The content.</value>
        [XmlElement("Content")]
        public XmlObjectBase Content { get { return content; } set { content = value; } }
	}
}
