using System.Collections.ObjectModel;

namespace Ellalin.Metrology.Common.Collections
{
	/// <summary>
	/// A collection of doubles, such as one position per axis.
	/// </summary>
	public class DoubleCollection : Collection<double>
	{
	}
}
