namespace Ellalin.Metrology.Analysis.Interop.UnitConverters
{
	/// <summary>
	/// The type of IAxisBase.AccelerationConverter, the converter of an axis's acceleration; the axis that
	/// returns it supplies its conversions.
	/// </summary>
	public class MotorAccelerationConverter
	{
	}
}
