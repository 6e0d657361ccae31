/*
 * List-backed collection that refuses duplicates on Add, which calls Contains first and throws if
 * the item is already present. Insertion order is kept. Besides the ICollection members, it offers
 * Intersect and lookups by exact runtime type. IndexOfInstanceOf does the scan, and
 * ContainsInstanceOf and FindInstanceOf build on its -1 result.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace sal
{
    public class Set<TElement> : ICollection<TElement>
    {
        private List<TElement> _List;

        #region Constructors
        public Set()
        {
            _List = new List<TElement>();
        }
        #endregion
        #region Methods
        /// <summary>
        /// The result follows this set's order: {a,b,c} intersected with {c,a} gives {a,c}.
        /// Membership uses Contains, so equality follows the element type's Equals.
        /// </summary>
        public Set<TElement> Intersect(Set<TElement> aSet) 
        {

            Set<TElement> retVal =  new Set<TElement>();;
            foreach(TElement member in this)
            {
                if(aSet.Contains(member))
                {
                    retVal.Add(member);
                }
            }

            return retVal;
        }

        public int IndexOfInstanceOf(Type aType)
        {
            // The index stays -1 when nothing matches. The loop stops at the first match because
            // retVal is then no longer -1.
            int retVal = -1;

            int index = 0;
            while((_List != null) &&
                  (index < _List.Count) &&
                  (retVal == -1)) 
            {
                // Exact type comparison, so an instance of a subclass of aType does not match.
                if(_List[index].GetType() == aType) 
                {
                    retVal = index;
                } 
                else 
                {
                    index++;
                }
            }

            return retVal;
        }

        public bool ContainsInstanceOf(Type aType)
        {           
            bool retVal = false;

			int index = IndexOfInstanceOf(aType);
			if(index != -1)
			{
				retVal = true;
			}

			return retVal;
		}

		public TElement FindInstanceOf(Type aType)
		{
			// With no match, the result is default(TElement), which is null for reference types.
			TElement retVal = default(TElement);

			int index = IndexOfInstanceOf(aType);
			if(index != -1)
			{
				retVal = _List[index];
			}

			return retVal;
		}
		#endregion
		#region Properties
		public TElement this[int aIndex] 
		{
			get 
			{
				return _List[aIndex];
			}
			set 
			{
				// Writes directly into the list without the duplicate check that Add performs.
				_List[aIndex] = value;
			}
		}

		public void Add(TElement aItem)
		{
			if(Contains(aItem))
			{
				// A duplicate throws a plain Exception naming the set's type and the item.
				throw new Exception(GetType().FullName + string.Format(".Add {0} already in set.", aItem.ToString()));
			}

			_List.Add(aItem);
		}

		public void Clear()
		{
			_List.Clear();
		}

        public bool Contains(TElement aItem)
        {
            return _List.Contains(aItem);
        }

        public void CopyTo(TElement[] aArray,
                           int aArrayIndex)
        {
            _List.CopyTo(aArray,
                         aArrayIndex);
        }

        public bool Remove(TElement aItem)
        {
            return _List.Remove(aItem);
        }

        public int Count
		{
			get
			{
				return _List.Count;
			}
		}

        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        System.Collections.Generic.IEnumerator<TElement> IEnumerable<TElement>.GetEnumerator()
        {
            return _List.GetEnumerator();
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return _List.GetEnumerator();
        }
		#endregion
	}
}
