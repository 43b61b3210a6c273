using System;
using System.Globalization;
using Ellalin.Metrology.Analysis.Interop.UnitConverters;

namespace Ellalin.Metrology.Analysis.Interop
{
	/// <summary>
	/// A UnitNumber that raises Changed when its value or unit changes.
	/// </summary>
	public class UnitNumberWithEvents : IDisposable
	{
		/// <summary>
		/// The value of an empty number.
		/// </summary>
		public const double EmptyValue = double.NaN;

		private UnitNumber number;

		/// <summary>
		/// Initializes the number with value in the converter's default unit.
		/// </summary>
		public UnitNumberWithEvents(MotorPositionConverter converter, double value)
		{
			number = new UnitNumber(converter, value, converter.DefaultUnit);
		}

		/// <summary>
		/// Raised when the value or the unit changes.
		/// </summary>
		public event EventHandler<UnitNumberEventArgs> Changed;

		/// <summary>
		/// Indicates whether the value is the empty value.
		/// </summary>
		public bool IsEmpty
		{
			get { return double.IsNaN(number.Value); }
		}

		/// <summary>
		/// The unit of the value.
		/// </summary>
		public Unit Unit
		{
			get { return number.Unit; }
		}

		/// <summary>
		/// The value, its unit and its converter.
		/// </summary>
		public UnitNumber InternalUnitNumber
		{
			get { return number; }
		}

		/// <summary>
		/// Sets the value back to the empty value.
		/// </summary>
		public void Clear()
		{
			SetValue(EmptyValue);
		}

		/// <summary>
		/// Returns the value in its own unit.
		/// </summary>
		public double GetValue()
		{
			return number.Value;
		}

		/// <summary>
		/// Returns the value converted into unit; an empty value stays empty.
		/// </summary>
		public double GetValue(Unit unit)
		{
			return number.Converter.Convert(number.Value, number.Unit, unit);
		}

		/// <summary>
		/// Sets the value in its own unit.
		/// </summary>
		public void SetValue(double value)
		{
			SetValueAndUnit(value, number.Unit);
		}

		/// <summary>
		/// Sets a value given in unit, converted into its own unit.
		/// </summary>
		public void SetValue(double value, Unit unit)
		{
			SetValue(number.Converter.Convert(value, unit, number.Unit));
		}

		/// <summary>
		/// Takes both the value and the unit as they are, without converting.
		/// </summary>
		public void SetValueAndUnit(double value, Unit unit)
		{
			if (value.Equals(number.Value) && unit == number.Unit)
			{
				return;
			}
			number = new UnitNumber(number.Converter, value, unit);
			EventHandler<UnitNumberEventArgs> handler = Changed;
			if (handler != null)
			{
				handler(this, new UnitNumberEventArgs());
			}
		}

		/// <summary>
		/// Returns the value and its unit.
		/// </summary>
		public override string ToString()
		{
			return string.Format(CultureInfo.CurrentCulture, "{0} {1}", number.Value, number.Unit);
		}

		/// <summary>
		/// result = op1 + op2 in result's unit; an empty side gives an empty result.
		/// </summary>
		public static void ExclusiveAdd(UnitNumberWithEvents op1, UnitNumberWithEvents op2, UnitNumberWithEvents result)
		{
			result.SetValue(op1.GetValue(result.Unit) + op2.GetValue(result.Unit));
		}

		/// <summary>
		/// result = op1 - op2 in result's unit; an empty side gives an empty result.
		/// </summary>
		public static void ExclusiveSubtract(UnitNumberWithEvents op1, UnitNumberWithEvents op2, UnitNumberWithEvents result)
		{
			result.SetValue(op1.GetValue(result.Unit) - op2.GetValue(result.Unit));
		}

		/// <summary>
		/// result = op1 + op2 in result's unit; with one side empty the valid value is assigned.
		/// </summary>
		public static void InclusiveAdd(UnitNumberWithEvents op1, UnitNumberWithEvents op2, UnitNumberWithEvents result)
		{
			result.SetValue(Inclusive(op1.GetValue(result.Unit), op2.GetValue(result.Unit), 1.0));
		}

		/// <summary>
		/// result = op1 - op2 in result's unit; with one side empty the valid value is assigned.
		/// </summary>
		public static void InclusiveSubtract(UnitNumberWithEvents op1, UnitNumberWithEvents op2, UnitNumberWithEvents result)
		{
			result.SetValue(Inclusive(op1.GetValue(result.Unit), op2.GetValue(result.Unit), -1.0));
		}

		/// <summary>
		/// Checks the operands of an addition or subtraction into result: none may be null, and
		/// result's converter must take the units of both operands.
		/// </summary>
		public static void AddSubtractErrorCheck(UnitNumber op1, UnitNumber op2, UnitNumberWithEvents result)
		{
			if (op1 == null)
				throw new ArgumentNullException("op1");
			if (op2 == null)
				throw new ArgumentNullException("op2");
			if (result == null)
				throw new ArgumentNullException("result");

			result.number.Converter.CheckUnit(op1.Unit);
			result.number.Converter.CheckUnit(op2.Unit);
		}

		private static double Inclusive(double value1, double value2, double sign)
		{
			if (double.IsNaN(value1))
				return value2;
			if (double.IsNaN(value2))
				return value1;
			return value1 + sign * value2;
		}

		/// <summary>
		/// Drops the listeners of Changed.
		/// </summary>
		public void Dispose()
		{
			Changed = null;
		}
	}
}
