namespace QuaneniaSoftware.Windows.Controls.Docking.Serialization {
	using System;
	using System.ComponentModel;
	using System.Windows;
	using System.Xml;
	using System.Xml.Serialization;
	using QuaneniaSoftware.Windows.Serialization;

	/// <summary>
	/// Represents an <see cref="XmlObjectBase"/> for serializing a <see cref="ToolWindow"/>.
	/// </summary>
	[XmlType("ToolWindow")]
	public class XmlToolWindow : XmlDockingWindow {
		private DockingWindowState lastState;
		private Nullable<Point> raftingLocation;
		private DockingWindowState state;

        /// <summary>
        /// Gets or sets the last state.
        /// </summary>
        /// <value>The last state.</value>
        [XmlAttribute]
        public DockingWindowState LastState { get { return lastState; } set { lastState = value; } }
        /// <summary>
        /// Gets or sets the rafting location.
        /// </summary>
        /// <value>The rafting location.</value>
        [XmlIgnore]
        public Nullable<Point> RaftingLocation { get { return raftingLocation; } set { raftingLocation = value; } }
        /// <summary>
        /// Gets or sets the rafting location serializable.
        /// </summary>
        /// <value>The rafting location serializable.</value>
        [XmlAttribute("RaftingLocation")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string RaftingLocationSerializable { get { return XmlObjectBase.PointToString(this.RaftingLocation); } set { this.RaftingLocation = XmlObjectBase.StringToPoint(value); } }
        /// <summary>
        /// Gets or sets the state.
        /// </summary>
        /// <value>The state.</value>
        [XmlAttribute]
        public DockingWindowState State { get { return state; } set { state = value; } }
	}
}
