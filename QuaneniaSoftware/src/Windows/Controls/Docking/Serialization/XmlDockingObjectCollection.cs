namespace QuaneniaSoftware.Windows.Controls.Docking.Serialization {
	using QuaneniaSoftware.Windows.Serialization;

	/// <summary>
	/// Represents a collection of <see cref="XmlObjectBase"/> objects.
	/// </summary>
	public class XmlDockingObjectCollection : DeferrableObservableCollection<XmlObjectBase>{ }
}
