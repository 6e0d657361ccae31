#region Using directives

using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;

#endregion

namespace QuaneniaSoftware.Windows.Controls.Docking
{
	/////////////////////////////////////////////////////////////////////////////////////////////////
	/// <summary>
	/// Represents a read-only collection of <see cref="DockingWindow"/> objects.
	/// </summary>
	public class ReadOnlyDockingWindowBaseCollection<T> : ReadOnlyObservableCollection<T> where T: DockingWindow
	{

		/////////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Initializes a new instance of the <c>ReadOnlyDockingWindowBaseCollection</c> class.
		/// </summary>
		public ReadOnlyDockingWindowBaseCollection(ObservableCollection<T> list) : base(list) {
		}
		
		/////////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Returns a value indicating whether the collection contains the specified item.
		/// </summary>
		/// <param name="name">A string that contains the <see cref="DockingWindow.Name"/> of the item to confirm the existence of.</param>
		/// <returns><c>true</c> if the item exists in the collection; otherwise <c>false</c>.</returns>
		public bool Contains(string name) {
			// Uses the first-match scan, so duplicates make no difference to the result.
			return (this.IndexOf(name) != -1);
		}
		
		/////////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Returns a value indicating whether the collection contains the specified item.
		/// </summary>
		/// <param name="uniqueId">A <see cref="Guid"/> that contains the <see cref="DockingWindow.UniqueId"/> of the item to confirm the existence of.</param>
		/// <returns><c>true</c> if the item exists in the collection; otherwise <c>false</c>.</returns>
		public bool Contains(Guid uniqueId) {
			// Is true only when some window's id is exactly equal to the given one.
			return (this.IndexOf(uniqueId) != -1);
		}
		
		/////////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Returns the 0-based index of the specified item.
		/// </summary>
		/// <param name="name">A string that contains the <see cref="DockingWindow.Name"/> of the item.</param>
		/// <returns>The 0-based index of the specified item; <c>-1</c> if the item is not in the collection.</returns>
		public int IndexOf(string name) {
			// The scan is linear and stops at the first match, so if two windows share a name, the
			// lower index wins.
			for (int index = 0; index < this.Count; index++) {
				T dockWindowBase = base[index];
				// String equality is ordinal and case-sensitive, and a null name matches a window
				// whose name is null.
				if (dockWindowBase.Name == name)
					return index;
			}
			return -1;
		}
		
		/////////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Returns the 0-based index of the specified item.
		/// </summary>
		/// <param name="uniqueId">A <see cref="Guid"/> that contains the <see cref="DockingWindow.UniqueId"/> of the item.</param>
		/// <returns>The 0-based index of the specified item; <c>-1</c> if the item is not in the collection.</returns>
		public int IndexOf(Guid uniqueId) {
			// Returns the first window whose id is equal to the given one, or -1 when the
			// collection is empty.
			for (int index = 0; index < this.Count; index++) {
				T dockWindowBase = base[index];
				if (dockWindowBase.UniqueId == uniqueId)
					return index;
			}
			return -1;
		}

		/////////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Gets a <see cref="DockingWindow"/> by its <see cref="DockingWindow.Name"/>.
		/// </summary>
		public T this[string name] {
			get {
				// A missing name yields null rather than an exception, unlike the integer indexer.
				int index = this.IndexOf(name);
				if (index != -1)
					return base[index];
				return null;
			}
		}

		/////////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Gets a <see cref="DockingWindow"/> by its <see cref="DockingWindow.UniqueId"/>.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers")]
		public T this[Guid uniqueId] {
			get {
				// A missing id yields null instead of throwing.
				int index = this.IndexOf(uniqueId);
				if (index != -1)
					return base[index];
				return null;
			}
		}
		
		/////////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Copies the elements of the <see cref="ReadOnlyDockingWindowBaseCollection{T}"/> to a new 
		/// <see cref="Array"/> of type <c>DockingWindow</c>.
		/// </summary>
		/// <returns>An <see cref="Array"/> containing copies of the elements of the <see cref="ReadOnlyDockingWindowBaseCollection{T}"/>.</returns>
		public T[] ToArray() {
			var array = new T[this.Count];
			// The array is a shallow copy, so the window objects themselves are shared with the
			// collection, not cloned.
			base.CopyTo(array, 0);
			return array;
		}
		
		/////////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Copies the elements of the <see cref="ReadOnlyDockingWindowBaseCollection{T}"/> to a new 
		/// <see cref="Array"/> of type <c>DockingWindow</c>.
		/// </summary>
		/// <returns>An <see cref="Array"/> containing copies of the elements of the <see cref="ReadOnlyDockingWindowBaseCollection{T}"/>.</returns>
		public T[] ToArray(bool sortByLastFocusedDateTime) {
			var array = new T[this.Count];
			// The array is filled before sorting, because the comparer is built from this same
			// array.
			this.CopyTo(array, 0);

			// When false, the array keeps the collection's own order, the same as the
			// parameterless overload.
			if (sortByLastFocusedDateTime) {
				// Create a comparer
				IComparer comparer = new DockingWindow.LastFocusedSortComparer(array);

				// Sort the array based on the comparer
				Array.Sort(array, comparer);
			}

			return array;
		}

	}
}
