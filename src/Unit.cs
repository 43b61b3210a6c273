namespace Ellalin.Metrology.Analysis.Interop
{
	/// <summary>
	/// The units of a value.
	/// </summary>
	public enum Unit
	{
		Nounit,
		Nanometers,
		Mm,
		UniversalDegrees
	}
}
