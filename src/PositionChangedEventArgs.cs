using System;
using Ellalin.Metrology.Analysis.Interop;

namespace Ellalin.Metrology.Motion.Interfaces
{
	/// <summary>
	/// All of the neccessary details of a position constant
	/// </summary>
	public class PositionChangedEventArgs : EventArgs
	{
		private double position;
	    private Unit unit;

	    /// <summary>
		/// Position property
		/// </summary>
		public double Position
		{
			get
			{
				return position;
			}
			set
			{
				position = value;
			}
		}

        /// <summary>
        /// Unit property
        /// </summary>
        public Unit Unit
        {
            get
            {
                return unit;
            }
            set
            {
                unit = value;
            }
        }

		/// <summary>
		///  Constructor that initializes NaN Position and no units
		/// </summary>
		public PositionChangedEventArgs()
		{
			// NaN with no unit marks that no position has been set yet; both properties stay
			// writable afterwards.
			position = double.NaN;
            unit = Unit.Nounit;
		}

		/// <summary>
		/// Constructor that initializes with provided Position and units
		/// </summary>
		/// <param name="position">the given constant value describing the position</param>
		/// <param name="unit">the given constant units</param>
		public PositionChangedEventArgs(double position, Unit unit)
		{
			this.position = position;
			this.unit = unit;
		}
	}
}
