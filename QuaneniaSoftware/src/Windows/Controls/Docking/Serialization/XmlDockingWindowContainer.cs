namespace QuaneniaSoftware.Windows.Controls.Docking.Serialization {
	using System;
	using System.Xml.Serialization;
	using QuaneniaSoftware.Windows.Serialization;

	/// <summary>
	/// Represents an object containing <see cref="XmlSizedDockingObject"/> objects.
	/// </summary>
	public abstract class XmlDockingWindowContainer : XmlSizedDockingObject {
		private XmlDockingObjectCollection children = new XmlDockingObjectCollection();
		private Guid selectedWindowUniqueId;

        /// <summary>
        /// Gets the children.
        /// </summary>
        /// <value>The children.</value>
        [XmlElement("UIElement")]
        public XmlDockingObjectCollection Children { get { return children; } }
        /// <summary>
        /// Gets or sets the unique identifier of the selected window.
        /// </summary>
        /// <value>The unique identifier of the selected window.</value>
        [XmlAttribute]
        public Guid SelectedWindowUniqueId { get { return selectedWindowUniqueId; } set { selectedWindowUniqueId = value; } }
	}
}
