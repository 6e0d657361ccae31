namespace QuaneniaSoftware.Windows.Controls.Docking.Serialization {
	using System;
	using System.Xml;
	using System.Xml.Serialization;
	using QuaneniaSoftware.Windows.Serialization;

	/// <summary>
	/// Represents the base object for serializing an entire docking layout.
	/// </summary>
	public abstract class XmlDockingObject : XmlObjectBase {
		private Guid uniqueId;

        /// <summary>
        /// Gets or sets the unique ID.
        /// </summary>
        /// <value>The unique ID.</value>
        [XmlAttribute]
        public Guid UniqueId { get { return uniqueId; } set { uniqueId = value; } }
	}
}
