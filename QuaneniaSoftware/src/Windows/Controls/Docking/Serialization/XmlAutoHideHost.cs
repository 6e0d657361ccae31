namespace QuaneniaSoftware.Windows.Controls.Docking.Serialization {
	using System.Xml.Serialization;
	using QuaneniaSoftware.Windows.Serialization;

	/// <summary>
	/// Represents an <see cref="XmlObjectBase"/> for serializing an <see cref="AutoHideHost"/>.
	/// </summary>
	[XmlType("AutoHideHost")]
	public class XmlAutoHideHost : XmlObjectBase {
		private XmlAutoHideTabStripCollection children = new XmlAutoHideTabStripCollection();

        /// <summary>
        /// Gets the children.
        /// </summary>
        /// <value>The children.</value>
        [XmlElement("AutoHideTabStrip")]
        public XmlAutoHideTabStripCollection Children { get { return children; } }
    }
}
