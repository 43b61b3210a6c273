using Ellalin.Metrology.Analysis.Interop.UnitConverters;

namespace Ellalin.Metrology.Analysis.Interop
{
	/// <summary>
	/// A value in a unit, with the converter that its unit belongs to. The empty value is NaN.
	/// </summary>
	public class UnitNumber
	{
		private readonly MotorPositionConverter converter;
		private readonly double value;
		private readonly Unit unit;

		/// <summary>
		/// Initializes the UnitNumber.
		/// </summary>
		public UnitNumber(MotorPositionConverter converter, double value, Unit unit)
		{
			this.converter = converter;
			this.value = value;
			this.unit = unit;
		}

		/// <summary>
		/// The converter that the unit belongs to.
		/// </summary>
		public MotorPositionConverter Converter
		{
			get { return converter; }
		}

		/// <summary>
		/// The value, in Unit.
		/// </summary>
		public double Value
		{
			get { return value; }
		}

		/// <summary>
		/// The unit of Value.
		/// </summary>
		public Unit Unit
		{
			get { return unit; }
		}
	}
}
