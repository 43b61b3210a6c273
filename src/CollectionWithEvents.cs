using System;
using System.Collections.ObjectModel;

namespace Ellalin.Metrology.Common.Collections
{
	/// <summary>
	/// A typed collection that may refuse null items and items already in the collection.
	/// </summary>
	public class CollectionWithEvents<T> : Collection<T>
	{
		private readonly bool allowNull;
		private readonly bool allowDuplicates;

		/// <summary>
		/// Initializes the collection.
		/// </summary>
		/// <param name="allowNull">false refuses a null item.</param>
		/// <param name="allowDuplicates">false refuses an item already in the collection.</param>
		public CollectionWithEvents(bool allowNull, bool allowDuplicates)
		{
			this.allowNull = allowNull;
			this.allowDuplicates = allowDuplicates;
		}

		/// <summary>
		/// Checks the item, then inserts it.
		/// </summary>
		protected override void InsertItem(int index, T item)
		{
			CheckItem(item, -1);
			base.InsertItem(index, item);
		}

		/// <summary>
		/// Checks the item, then replaces the one at index; an item may replace itself.
		/// </summary>
		protected override void SetItem(int index, T item)
		{
			CheckItem(item, index);
			base.SetItem(index, item);
		}

		private void CheckItem(T item, int index)
		{
			if (!allowNull && item == null)
			{
				throw new ArgumentNullException("item");
			}
			if (!allowDuplicates)
			{
				int found = IndexOf(item);
				if (found >= 0 && found != index)
				{
					throw new ArgumentException("The item is already in the collection.", "item");
				}
			}
		}
	}
}
