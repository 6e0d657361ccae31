namespace QuaneniaSoftware.Windows.Controls.Docking.Serialization {
	using System.Xml.Serialization;
	using QuaneniaSoftware.Windows.Serialization;

	/// <summary>
	/// Represents an <see cref="XmlObjectBase"/> for serializing a <see cref="TabbedMdiHost"/>.
	/// </summary>
	[XmlType("TabbedMdiHost")]
	public class XmlTabbedMdiHost : XmlObjectBase {
		private XmlObjectBase content;

        /// <summary>
        /// Gets or sets the content.
        /// </summary>
        /// <value>The content.</value>
        [XmlElement("Content")]
        public XmlObjectBase Content { get { return content; } set { content = value; } }
	}
}
