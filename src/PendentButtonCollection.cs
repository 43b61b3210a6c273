using System;
using System.Collections;
using System.Collections.Generic;
using Ellalin.Metrology.Common.Collections;

namespace Ellalin.Metrology.Motion.Interfaces
{
	/// <summary>
	/// A collection for pendant buttons.
	/// </summary>
	///<remarks>
	///This collection supports copy semantics.
	///</remarks>
	public class PendentButtonCollection : CollectionBaseWithEvents, IList<IPendentButton>
	{
		/// <summary>
		/// Returns a PendentButton based upon the given key.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <returns>The IPendentButton object if found; null otherwise.</returns>
		public IPendentButton this[object key]
		{
			get
			{
				// A null key never matches, and buttons whose own Key is null are skipped, so
				// neither case throws.
				if (ReferenceEquals(null, key))
					return null;
				foreach (IPendentButton item in List)
				{
					if (!ReferenceEquals(null, item.Key) && item.Key.Equals(key))
						return item;
				}
				return null;
			}
		}

		/// <summary>
		/// Returns the index of the item. If item not found function returns -1.
		/// </summary>
		public int IndexOf(IPendentButton item)
		{
			return List.IndexOf(item);
		}

		/// <summary>
		/// Insert a PendentButton object into the list.
		/// </summary>
		public void Insert(int index, IPendentButton item)
		{
			List.Insert(index, item);
		}

	    /// <summary>
	    /// Adapts the untyped list enumerator to IEnumerator&lt;IPendentButton&gt;; entries that
	    /// are not IPendentButton come back as null.
	    /// </summary>
	    class EnumeratorWrapper : IEnumerator<IPendentButton>
	    {
	        private readonly IEnumerator wrap;

	        public EnumeratorWrapper(IEnumerator wrap)
	        {
	            if (wrap == null)
	            {
	                throw new ArgumentNullException("wrap");
	            }
	            this.wrap = wrap;
	        }

	        public IPendentButton Current
	        {
	            get { return wrap.Current as IPendentButton; }
	        }

	        /// <summary>
	        /// Nothing is owned here, so Dispose only suppresses finalization and leaves the
	        /// wrapped enumerator alone.
	        /// </summary>
	        public void Dispose()
	        {
	            GC.SuppressFinalize(this);
	        }

	        object IEnumerator.Current
	        {
	            get { return Current; }
	        }

	        public bool MoveNext()
	        {
	            return wrap.MoveNext();
	        }

	        public void Reset()
	        {
	            wrap.Reset();
	        }
	    }

		/// <summary>
		/// Gets the element at the specified index. 
		/// </summary>
	    public IPendentButton this[int index]
	    {
	        // The as cast yields null for an entry of another type instead of throwing
	        // InvalidCastException.
	        get { return List[index] as IPendentButton; }
	        set { List[index] = value; }
	    }

		/// <summary>
		/// Add a PendentButton object to the collection. 
		/// </summary>
	    public void Add(IPendentButton item)
	    {
	        List.Add(item);
	    }

		/// <summary>
		/// Copies the entire System.Collections.IList to a compatible one-dimensional array, starting at the specified index of the target array. 
		/// </summary>
	    public void CopyTo(IPendentButton[] array, int arrayIndex)
	    {
	        if (ReferenceEquals(null, array))
	            throw new ArgumentNullException("array");
	        // Only an index equal to the array length is rejected here with a localized message,
	        // when there is something to copy; other bad indexes are left to List.CopyTo.
	        if (arrayIndex.Equals(array.Length) && Count > 0)
	        {
	            string message = MotionResources.GetString("Ellalin.Metrology.Motion.Interfaces.Strings", "Motion.EqualsArrayLength");
	            throw new ArgumentException(message, "arrayIndex");
	        }
	        List.CopyTo(array, arrayIndex);
	    }

		/// <summary>
		/// Determines whether the collection contains a specific value. 
		/// </summary>
	    public bool Contains(IPendentButton item)
	    {
	        return List.Contains(item);
	    }

		/// <summary>
		/// Gets a value indicating whether the collection is read-only. 
		/// </summary>
	    public bool IsReadOnly
	    {
	        get { return false; }
	    }

		/// <summary>
		/// Removes the specific object. 
		/// </summary>
	    public bool Remove(IPendentButton item)
	    {
	        // The Contains check lets the method report false for a missing item, since
	        // IList.Remove gives no result.
	        if (!List.Contains(item))
	            return false;
	        List.Remove(item);
	        return true;
	    }

		/// <summary>
		/// Returns an enumerator that can iterate through the collection.
		/// </summary>
		/// <returns>
		/// A <see cref="T:System.Collections.IEnumerator"></see> that can be used to iterate through the collection.
		/// </returns>
	    public IEnumerator<IPendentButton> GetEnumerator()
	    {
	        return new EnumeratorWrapper(List.GetEnumerator());
	    }
	}
}
