using System;

namespace Ellalin.Metrology.Analysis.Interop
{
	/// <summary>
	/// Defines the event arguments for a change of a UnitNumberWithEvents.
	/// </summary>
	public class UnitNumberEventArgs : EventArgs
	{
	}
}
