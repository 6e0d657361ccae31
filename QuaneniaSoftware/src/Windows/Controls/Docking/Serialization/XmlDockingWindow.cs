namespace QuaneniaSoftware.Windows.Controls.Docking.Serialization {
	using System.Xml.Serialization;

	/// <summary>
	/// Represents the base XML serializable docking window object.
	/// </summary>
	public abstract class XmlDockingWindow : XmlSizedDockingObject {
		private bool isOpen;
		private string name;
		private string title;

        /// <summary>
        /// Gets or sets a value indicating whether the window is open.
        /// </summary>
        /// <value>A value indicating whether the window is open.</value>
        [XmlAttribute]
        public bool IsOpen { get { return isOpen; } set { isOpen = value; } }
        /// <summary>
        /// Gets or sets the unique name.
        /// </summary>
        /// <value>The unique name.</value>
        [XmlAttribute]
        public string Name { get { return name; } set { name = value; } }
        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        /// <value>The title.</value>
        [XmlAttribute]
        public string Title { get { return title; } set { title = value; } }
	}
}
