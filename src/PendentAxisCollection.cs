using System;
using System.Collections;
using System.Collections.Generic;
using Ellalin.Metrology.Common.Collections;

namespace Ellalin.Metrology.Motion.Interfaces
{
	/// <summary>
	/// Typed IList view over the untyped List of the base class. Changes go through List, so the
	/// base class sees every change.
	/// </summary>
	public class PendentAxisCollection: CollectionBaseWithEvents, IList<IPendentAxis>
	{
		class EnumeratorWrapper : IEnumerator<IPendentAxis>
		{
			private readonly IEnumerator wrap;

			public EnumeratorWrapper(IEnumerator wrap)
			{
				if(null == wrap)
					throw new ArgumentNullException("wrap");

				this.wrap = wrap;
			}

			public IPendentAxis Current 
			{
				get
				{
					// An element that is not an IPendentAxis comes back as null instead of
					// throwing.
					return wrap.Current as IPendentAxis;
				}
			}

			public void Dispose()
			{
				// Does not dispose the wrapped enumerator.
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

		#region IList<IPendentAxis> Members

		/// <summary>
		/// Locates the index of the first occurrence of "item".
		/// </summary>
		public int IndexOf(IPendentAxis item)
		{
			return List.IndexOf(item);
		}

		/// <summary>
		/// Inserts "item" into the specified index.
		/// </summary>
		public void Insert(int index, IPendentAxis item)
		{
			List.Insert(index, item);
		}

		/// <summary>
		/// Returns the element at the specified index.
		/// </summary>
		public IPendentAxis this[int index]
		{
			get
			{
				return List[index] as IPendentAxis;
			}
			set
			{
				List[index] = value;
			}
		}

		#endregion

		#region ICollection<IPendentAxis> Members

		/// <summary>
		/// Adds an item to the end of the collection.
		/// </summary>
		public void Add(IPendentAxis item)
		{
			List.Add(item);
		}

		/// <summary>
		/// Copies the contents of this collection to the destination array starting at 
		/// the specified destination index.
		/// </summary>
		public void CopyTo(IPendentAxis[] array, int arrayIndex)
		{
			if (object.ReferenceEquals(null, array))
				throw new ArgumentNullException("array");
			// Only arrayIndex equal to the array length is rejected here, when there is something
			// to copy; any other out-of-range index is left to List.CopyTo.
			if (arrayIndex.Equals(array.Length) && Count > 0)
			{
				string s = MotionResources.GetString( "Ellalin.Metrology.Motion.Interfaces.Strings", "Motion.EqualsArrayLength");
				throw new ArgumentException(s, "arrayIndex");
			}
			List.CopyTo(array, arrayIndex);
		}

		/// <summary>
		/// Returns whether the specified item is contained in the collection.
		/// </summary>
		public bool Contains(IPendentAxis item)
		{
			return List.Contains(item);
		}

		/// <summary>
		/// Indicates whether the ICollection is read-only
		/// </summary>
		public bool IsReadOnly
		{
			get { return false; }
		}

		/// <summary>
		/// Removes the first instance of "item" from the collection.
		/// </summary>
		public bool Remove(IPendentAxis item)
		{
			// Contains is checked first so that the method can report whether anything was
			// removed.
			if (!List.Contains(item))
				return false;
			List.Remove(item);
			return true;
		}

		#endregion

		#region IEnumerable<IPendentAxis> Members

		/// <summary>
		/// Returns an enumerator to that can iterate through the collection.
		/// </summary>
		public IEnumerator<IPendentAxis> GetEnumerator()
		{
			return new EnumeratorWrapper(List.GetEnumerator());
		}

		#endregion
	}
}
