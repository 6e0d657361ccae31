namespace QuaneniaSoftware.Windows.Controls.Docking.Serialization {
	using System.Windows.Controls;
	using System.Xml.Serialization;
	using QuaneniaSoftware.Windows.Serialization;

	/// <summary>
	/// Represents an <see cref="XmlObjectBase"/> for serializing a <see cref="AutoHideTabStrip"/>.
	/// </summary>
	[XmlType("AutoHideTabStrip")]
	public class XmlAutoHideTabStrip : XmlObjectBase {
		private XmlToolWindowContainerCollection children = new XmlToolWindowContainerCollection();
		private Dock side = Dock.Right;

        /// <summary>
        /// Gets the children.
        /// </summary>
        /// <value>The children.</value>
        [XmlElement("ToolWindowContainer")]
        public XmlToolWindowContainerCollection Children { get { return children; } }
        /// <summary>
        /// Gets or sets the side.
        /// </summary>
        /// <value>The side.</value>
        [XmlAttribute]
        public Dock Side { get { return side; } set { side = value; } }
    }

	/// <summary>
	/// Represents a collection of <see cref="XmlAutoHideTabStrip"/> controls.
	/// </summary>
	public class XmlAutoHideTabStripCollection : DeferrableObservableCollection<XmlAutoHideTabStrip> { }
}
