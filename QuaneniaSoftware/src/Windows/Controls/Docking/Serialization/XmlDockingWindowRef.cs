namespace QuaneniaSoftware.Windows.Controls.Docking.Serialization {
	using System.Xml.Serialization;

	/// <summary>
	/// Represents the base docking window reference object.
	/// </summary>
	public abstract class XmlDockingWindowRef : XmlDockingObject {
		private string name;

        /// <summary>
        /// Gets or sets the unique name.
        /// </summary>
        /// <value>The unique name.</value>
        [XmlAttribute]
        public string Name { get { return name; } set { name = value; } }
	}
}
