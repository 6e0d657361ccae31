namespace QuaneniaSoftware.Windows.Controls.Docking.Serialization {
	using System;
	using System.ComponentModel;
	using System.Windows;
	using System.Xml;
	using System.Xml.Serialization;
	using QuaneniaSoftware.Windows.Serialization;

	/// <summary>
	/// Represents an <see cref="XmlObjectBase"/> for serializing a <see cref="RaftingHost"/>.
	/// </summary>
	[XmlType("RaftingHost")]
	public class XmlRaftingHost : XmlDockingObject {
		private XmlObjectBase content;
		private Nullable<Point> location;
		private Size size;
		private DockingWindowState state;

        /// <summary>
        /// Gets or sets the content.
        /// </summary>
        /// <value>The content.</value>
        [XmlElement("Content")]
        public XmlObjectBase Content { get { return content; } set { content = value; } }
        /// <summary>
        /// Gets or sets the location.
        /// </summary>
        /// <value>The location.</value>
        [XmlIgnore]
        public Nullable<Point> Location { get { return location; } set { location = value; } }
        /// <summary>
        /// Gets or sets the location serializable.
        /// </summary>
        /// <value>The location serializable.</value>
        [XmlAttribute("Location")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string LocationSerializable { get { return XmlObjectBase.PointToString(this.Location); } set { this.Location = XmlObjectBase.StringToPoint(value); } }
        /// <summary>
        /// Gets or sets the size.
        /// </summary>
        /// <value>The size.</value>
        [XmlIgnore]
        public Size Size { get { return size; } set { size = value; } }
        /// <summary>
        /// Gets or sets the size serializable.
        /// </summary>
        /// <value>The size serializable.</value>
        [XmlAttribute("Size")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string SizeSerializable { get { return XmlObjectBase.SizeToString(this.Size); } set { this.Size = XmlObjectBase.StringToSize(value).Value; } }
        /// <summary>
        /// Gets or sets the state.
        /// </summary>
        /// <value>The state.</value>
        [XmlAttribute]
        public DockingWindowState State { get { return state; } set { state = value; } }
	}

	/// <summary>
	/// Represents a collection of <see cref="XmlRaftingHost"/> controls.
	/// </summary>
	public class XmlRaftingHostCollection : DeferrableObservableCollection<XmlRaftingHost> { }
}
