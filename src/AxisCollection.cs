using System;
using System.Collections.ObjectModel;

namespace Ellalin.Metrology.Motion.Interfaces
{
    /// <summary>
	/// Defines a collection of IAxises.
	/// </summary>
	public class AxisCollection : Collection<IAxis>
	{
		/// <summary>
		/// Retrieves the Axis based on the Device ID.
		/// </summary>
		/// <param name="id">The Device ID</param>
		/// <returns>Returns the Axis object if found, null otherwise.</returns>
		public IAxis GetAxisById(int id)
		{
			// Linear scan; the first axis whose DeviceId matches wins if several share an id, and
			// null means no match.
			foreach (IAxis entry in this.Items)
			{
				if (entry.DeviceId.Equals(id))
				{
					return entry;
				}
			}
			return null;
		}

		/// <summary>
		/// Inserts an Axis into the collection.
		/// </summary>
		/// <param name="index">Position in the collection.</param>
		/// <param name="item">Axis to insert.</param>
		protected override void InsertItem(int index, IAxis item)
		{
			// Null axes are silently dropped instead of throwing, so Add(null) leaves Count
			// unchanged.
			if (item == null)
			{
				return;
			}
			base.InsertItem(index, item);
		}
	}
}
