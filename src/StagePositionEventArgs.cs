using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Ellalin.Metrology.Analysis.Interop;

namespace Ellalin.Metrology.Motion.Interfaces
{
	/// <summary>
	/// Defines a collection of name and unit number pairs.
	/// </summary>
	[Serializable]
	public class StagePositionEventArgs : EventArgs
	{
		private readonly ReadOnlyCollection<string> names;
		/// <summary>
		/// Not serialized, so after deserialization this field is null and EventArgs returns null
		/// while Names still holds the copied names.
		/// </summary>
		[NonSerialized] private readonly ReadOnlyCollection<UnitNumberEventArgs> eventArgs;

		/// <summary>
		/// Initializes the StagePositionEventArgs.
		/// </summary>
		/// <param name="names">The names.</param>
		/// <param name="eventArgs">The UnitNumberEventArgs.</param>
		public StagePositionEventArgs(IEnumerable<string> names, IEnumerable<UnitNumberEventArgs> eventArgs)
		{
			if(names == null)
				throw new ArgumentNullException("names");
			if(eventArgs == null)
				throw new ArgumentNullException("eventArgs");

			// Both inputs are copied into new lists before wrapping, so later changes to the
			// caller's sequences do not show through Names or EventArgs.
			this.names = new ReadOnlyCollection<string>(new List<string>(names));
			this.eventArgs = new ReadOnlyCollection<UnitNumberEventArgs>(new List<UnitNumberEventArgs>(eventArgs));
		}

		/// <summary>
		/// Returns the names.
		/// </summary>
		public ReadOnlyCollection<string> Names
		{
			get { return names; }
		}

		/// <summary>
		/// Returns the eventArgs.
		/// </summary>
		public ReadOnlyCollection<UnitNumberEventArgs> EventArgs
		{
			get { return eventArgs; }
		}
	}
}
