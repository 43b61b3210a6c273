using System;

namespace Ellalin.Metrology.Common
{
	/// <summary>
	/// Defines the event arguments for an event raised when a value of type T changes.
	/// </summary>
	public class ValueChangedEventArgs<T> : EventArgs
	{
	}
}
