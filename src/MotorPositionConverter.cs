using System;

namespace Ellalin.Metrology.Analysis.Interop.UnitConverters
{
	/// <summary>
	/// Converts a position between the units of one kind: linear (Nanometers, Mm) or angular
	/// (UniversalDegrees). A unit of the other kind, or Nounit, is refused.
	/// </summary>
	public class MotorPositionConverter
	{
		private static readonly Unit[] LinearUnits = new Unit[] { Unit.Nanometers, Unit.Mm };
		private static readonly Unit[] AngularUnits = new Unit[] { Unit.UniversalDegrees };

		private readonly Unit defaultUnit;
		private readonly Unit[] validUnits;

		/// <summary>
		/// Initializes the converter for the kind of defaultUnit.
		/// </summary>
		public MotorPositionConverter(Unit defaultUnit)
		{
			validUnits = Array.IndexOf(LinearUnits, defaultUnit) >= 0 ? LinearUnits : AngularUnits;
			CheckUnit(defaultUnit);
			this.defaultUnit = defaultUnit;
		}

		/// <summary>
		/// The unit that a new value takes.
		/// </summary>
		public Unit DefaultUnit
		{
			get { return defaultUnit; }
		}

		/// <summary>
		/// Throws InvalidUnitException when unit is not one of this converter's units.
		/// </summary>
		public void CheckUnit(Unit unit)
		{
			if (Array.IndexOf(validUnits, unit) < 0)
			{
				string message = string.Format(System.Globalization.CultureInfo.CurrentCulture,
					"The unit {0} is not one of {1}.", unit, string.Join(", ", validUnits));
				throw new InvalidUnitException(unit, (Unit[])validUnits.Clone(), message, null);
			}
		}

		/// <summary>
		/// Converts value from one unit to another; an empty value (NaN) stays empty.
		/// </summary>
		public double Convert(double value, Unit from, Unit to)
		{
			CheckUnit(from);
			CheckUnit(to);
			if (from == to)
			{
				return value;
			}
			return value * NanometersPer(from) / NanometersPer(to);
		}

		private static double NanometersPer(Unit unit)
		{
			return unit == Unit.Mm ? 1000000.0 : 1.0;
		}
	}
}
