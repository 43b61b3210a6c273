namespace Ellalin.Metrology.Analysis.Interop.UnitConverters
{
	/// <summary>
	/// The type of IAxisBase.VelocityConverter, the converter of an axis's velocity; the axis that
	/// returns it supplies its conversions.
	/// </summary>
	public class MotorVelocityConverter
	{
	}
}
