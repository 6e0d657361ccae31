using System;

namespace QuaneniaSoftware.Windows.Controls.Docking {
	/// <summary>
	/// Represents a collection of <see cref="DockingWindow"/> objects.
	/// </summary>
	/// <typeparam name="T">The <see cref="Type"/> of <see cref="DockingWindow"/> instances in the collection.</typeparam>
	public class DockingWindowBaseCollection<T> : Windows.DeferrableObservableCollection<T> where T : DockingWindow {

		/// <summary>
		/// Indicates whether the docking window is contained in the collection.
		/// </summary>
		/// <param name="name">The name to check.</param>
		/// <returns></returns>
		public bool Contains(string name) {
			for (int i = 0; i < Count; i++) {
				if (this[i].Name == name)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Indicates whether the docking window is contained in the collection.
		/// </summary>
		/// <param name="uniqueId">The unique identifier to check.</param>
		/// <returns></returns>
		public bool Contains(Guid uniqueId) {
			for (int i = 0; i < Count; i++) {
				if (this[i].UniqueId == uniqueId)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Searches for the <see cref="DockingWindow"/> with the specified name and returns the zero-based index of the first occurrence within the entire collection.
		/// </summary>
		/// <param name="name">The name to check.</param>
		/// <returns>
		/// The zero-based index of the first occurrence of the <see cref="DockingWindow"/> instance with the specified 
		/// name in the entire collection.
		/// </returns>
		public int IndexOf(string name) {
			for (int i = 0; i < Count; i++) {
				if (this[i].Name == name)
					return i;
			}
			return -1;
		}
		
		/// <summary>
		/// Searches for the <see cref="DockingWindow"/> with the specified unique identifier and returns the zero-based index of the first occurrence within the entire collection.
		/// </summary>
		/// <param name="uniqueId">The unique identifier to check.</param>
		/// <returns>
		/// The zero-based index of the first occurrence of the <see cref="DockingWindow"/> instance with the specified 
		/// name in the entire collection.
		/// </returns>
		public int IndexOf(Guid uniqueId) {
			for (int i = 0; i < Count; i++) {
				if (this[i].UniqueId == uniqueId)
					return i;
			}
			return -1;
		}

		/// <summary>
		/// Returns the item with the specified name.
		/// </summary>
		/// <returns>
		/// The item.
		/// </returns>
		/// <param name="name">The name.</param>
		public T this[string name] {
			get {
				int index = IndexOf(name);
				if (index != -1)
					return this[index];
				return default(T);
			}
		}

		/// <summary>
		/// Returns the item with the specified name.
		/// </summary>
		/// <returns>
		/// The item.
		/// </returns>
		/// <param name="uniqueId">The unique identifier.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers")]
		public T this[Guid uniqueId] {
			get {
				int index = IndexOf(uniqueId);
				if (index != -1)
					return this[index];
				return default(T);
			}
		}

		/// <summary>
		/// Returns an array copy of the collection.
		/// </summary>
		/// <param name="sortByLastFocusedDateTime">The item to sort the array copy by for the LastFocusedDateTime property, descending.</param>
		/// <returns></returns>
		public T[] ToArray(bool sortByLastFocusedDateTime) {
			T[] array = new T[Count];
			CopyTo(array, 0);
			if (sortByLastFocusedDateTime)
				Array.Sort(array, new DockingWindow.LastFocusedSortHelper(array));

			return array;
		}
	}

	/// <summary>
	/// Represents a collection of <see cref="DockingWindow"/> objects.
	/// </summary>
	public class DockingWindowCollection : DockingWindowBaseCollection<DockingWindow> {

	}
}
