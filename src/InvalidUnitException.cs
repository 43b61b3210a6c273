using System;

namespace Ellalin.Metrology.Analysis.Interop
{
	/// <summary>
	/// Thrown when a unit is not one of the units that a converter takes.
	/// </summary>
	public class InvalidUnitException : Exception
	{
		private readonly Unit invalidUnit;
		private readonly Unit[] validUnits;

		/// <summary>
		/// Initializes the InvalidUnitException.
		/// </summary>
		/// <param name="invalidUnit">The unit that was refused.</param>
		/// <param name="validUnits">The units that would have been taken.</param>
		/// <param name="message">The message.</param>
		/// <param name="innerException">The inner exception, or null.</param>
		public InvalidUnitException(Unit invalidUnit, Unit[] validUnits, string message, Exception innerException)
			: base(message, innerException)
		{
			this.invalidUnit = invalidUnit;
			this.validUnits = validUnits;
		}

		/// <summary>
		/// The unit that was refused.
		/// </summary>
		public Unit InvalidUnit
		{
			get { return invalidUnit; }
		}

		/// <summary>
		/// The units that would have been taken.
		/// </summary>
		public Unit[] ValidUnits
		{
			get { return validUnits; }
		}
	}
}
