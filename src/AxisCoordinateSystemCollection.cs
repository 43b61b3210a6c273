using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Ellalin.Metrology.Motion.Interfaces
{
	/// <summary>
	/// A collection of IAxisCoordinateSystems.
	/// </summary>
	public class AxisCoordinateSystemCollection : Collection<IAxisCoordinateSystem>
	{
		/// <summary>
		/// Initializes a new instance of the AxisCoordinateSystemCollection class.
		/// </summary>
		public AxisCoordinateSystemCollection()
		{
		}

		/// <summary>
		/// Initializes the collection.
		/// </summary>
		/// <param name="sourceCollection">The source collection.</param>
		public AxisCoordinateSystemCollection(IEnumerable<IAxisCoordinateSystem> sourceCollection)
		{
		    // A null source throws, but null entries inside it are skipped rather than rejected,
		    // so the count can be smaller than the source.
		    if (sourceCollection == null)
		    {
		        throw new ArgumentNullException("sourceCollection");
		    }
		    foreach (IAxisCoordinateSystem acs in sourceCollection)
		    {
		        if (!ReferenceEquals(acs, null))
		            Add(acs);
		    }
		}

		/// <summary>
		/// Inserts the item.
		/// </summary>
		/// <param name="index">The index.</param>
		/// <param name="item">The item.</param>
		protected override void InsertItem(int index, IAxisCoordinateSystem item)
		{
		    // Null is refused on insert and on replace, so every stored entry can be used without
		    // a null check.
		    if (ReferenceEquals(item, null))
		    {
		        throw new ArgumentNullException("item");
		    }

		    base.InsertItem(index, item);	
		}

		/// <summary>
		/// Sets the item.
		/// </summary>
		/// <param name="index">The index.</param>
		/// <param name="item">The item.</param>
		protected override void SetItem(int index, IAxisCoordinateSystem item)
		{
		    // Same rule as InsertItem: an indexer assignment of null throws instead of storing a
		    // hole.
		    if (ReferenceEquals(item, null))
		    {
		        throw new ArgumentNullException("item");
		    }

		    base.SetItem(index, item);	
		}
	}
}
