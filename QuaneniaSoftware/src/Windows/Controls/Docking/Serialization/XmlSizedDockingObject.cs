namespace QuaneniaSoftware.Windows.Controls.Docking.Serialization {
	using System.ComponentModel;
	using System.Windows;
	using System.Xml;
	using System.Xml.Serialization;
	using QuaneniaSoftware.Windows.Serialization;

	/// <summary>
	/// Represents an object that saves its docked size.
	/// </summary>
	public class XmlSizedDockingObject : XmlDockingObject {
		private Size autoHideSize;
		private Size dockedSize;
		private Size documentSize;
		private Size size;
		private Size undockedSize;

		#region AutoHideSize Property
        /// <summary>
        /// Gets or sets the size of the auto hide.
        /// </summary>
        /// <value>The size of the auto hide.</value>
        [XmlIgnore]
        public Size AutoHideSize { get { return autoHideSize; } set { autoHideSize = value; } }
        /// <summary>
        /// Gets or sets the size of the auto hide serializable.
        /// </summary>
        /// <value>The size of the auto hide serializable.</value>
        [XmlAttribute("AutoHideSize")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string AutoHideSizeSerializable { get { return XmlObjectBase.SizeToString(this.AutoHideSize); } set { this.AutoHideSize = XmlObjectBase.StringToSize(value).Value; } }
		#endregion

		#region DockedSize Property
        /// <summary>
        /// Gets or sets the size of the docked.
        /// </summary>
        /// <value>The size of the docked.</value>
        [XmlIgnore]
        public Size DockedSize { get { return dockedSize; } set { dockedSize = value; } }
        /// <summary>
        /// Gets or sets the size of the docked serializable.
        /// </summary>
        /// <value>The size of the docked serializable.</value>
        [XmlAttribute("DockedSize")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string DockedSizeSerializable { get { return XmlObjectBase.SizeToString(this.DockedSize); } set { this.DockedSize = XmlObjectBase.StringToSize(value).Value; } }
		#endregion

		#region DocumentSize Property
        /// <summary>
        /// Gets or sets the size of the document.
        /// </summary>
        /// <value>The size of the document.</value>
        [XmlIgnore]
        public Size DocumentSize { get { return documentSize; } set { documentSize = value; } }
        /// <summary>
        /// Gets or sets the size of the document serializable.
        /// </summary>
        /// <value>The size of the document serializable.</value>
        [XmlAttribute("DocumentSize")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string DocumentSizeSerializable { get { return XmlObjectBase.SizeToString(this.DocumentSize); } set { this.DocumentSize = XmlObjectBase.StringToSize(value).Value; } }
		#endregion

		#region Size Property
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
		#endregion

		#region UndockedSize Property
        /// <summary>
        /// Gets or sets the size of the undocked.
        /// </summary>
        /// <value>The size of the undocked.</value>
        [XmlIgnore]
        public Size UndockedSize { get { return undockedSize; } set { undockedSize = value; } }
        /// <summary>
        /// Gets or sets the size of the undocked serializable.
        /// </summary>
        /// <value>The size of the undocked serializable.</value>
        [XmlAttribute("UndockedSize")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string UndockedSizeSerializable { get { return XmlObjectBase.SizeToString(this.UndockedSize); } set { this.UndockedSize = XmlObjectBase.StringToSize(value).Value; } }
		#endregion
	}
}
