using System;
using System.Collections.Generic;
using System.Text;
using Ellalin.Metrology.Analysis.Interop;

namespace Ellalin.Metrology.Motion.Interfaces
{
	#region MovingToPositionEventArgs

	/// <summary>
	/// Defines the event arguments for the MovingToPosition event.
	/// </summary>
	public class MovingToPositionEventArgs : EventArgs
	{
        /// <summary>
        /// Cancel and Exception stay writable so handlers can veto a move or report a problem back
        /// to the code that raised the event.
        /// </summary>
        private bool cancel;
        private Exception exception;
        private readonly double[] positions;
        private readonly double distance;
        private readonly Unit[] units;

		///<summary>
		/// Initializes the MovingToPositionEventArgs.
		///</summary>
		///<remarks>
		/// Before a move to a position the Cancel property can be set to true to stop
		/// the move.
		/// This is obviously used a hook to stop a move.
		///</remarks>
		///<remarks>
		/// After an attempt to determine if the move is OK the Exception property
		/// can be set to an Exception object if an error is detected with the move.
		/// </remarks>
		public MovingToPositionEventArgs(double position, double distance, Unit unit)
		{
			// The single-axis form records distance. The array form leaves Distance at 0 because
			// it takes no distance.
			positions = new[]{position};
			this.distance = distance;
			units = new[]{unit};
		}

		///<summary>
		/// Initializes the MovingToPositionEventArgs.
		///</summary>
		///<remarks>
		/// Before a move to a position the Cancel property can be set to true to stop
		/// the move.
		/// This is obviously used a hook to stop a move.
		///</remarks>
		///<remarks>
		/// After an attempt to determine if the move is OK the Exception property
		/// can be set to an Exception object if an error is detected with the move.
		/// </remarks>
		public MovingToPositionEventArgs(double[] positions, Unit[] units)
		{
			// Unlike MovedEventArgs, empty arrays are rejected here, which lets Position and Unit
			// read index 0 without a guard. Null arrays throw NullReferenceException.
			if (positions.Length <= 0)
			{
				string message = MotionResources.GetString("Ellalin.Metrology.Motion.Interfaces.Strings", "Motion.MustBeGreaterThanZero");
				throw new ArgumentException(message, "positions");
			}
			if (units.Length <= 0)
			{
				string message = MotionResources.GetString("Ellalin.Metrology.Motion.Interfaces.Strings", "Motion.MustBeGreaterThanZero");
				throw new ArgumentException(message, "units");
			}
			// The lengths must match so positions[i] pairs with units[i]; for example, 3 positions
			// with 2 units throws.
			if (positions.Length != units.Length)
			{
				string message = MotionResources.GetString("Ellalin.Metrology.Motion.Interfaces.Strings", "Motion.PositionAndUnitCounts");
				throw new ArgumentException(message);
			}

			this.positions = new double[positions.Length];
			positions.CopyTo(this.positions, 0);
			this.units = new Unit[units.Length];
			units.CopyTo(this.units, 0);
		}

		/// <summary>
		/// Stops the axis from moving to the given position and distance.
		/// </summary>
		/// <remarks>
		/// Before a move to a position the Cancel property can be set to true to stop
		/// the move.
		/// This is obviously used a hook to stop a move.
		/// </remarks>
		public bool Cancel
		{
			get { return cancel; }
			set { cancel = value; }
		}

		/// <summary>
		/// Used to send an Exception to the caller.
		/// </summary>
		/// <remarks>
		/// After an attempt to determine if the move is OK the Exception property
		/// can be set to an Exception object if an error is detected with the move.
		/// </remarks>
		public Exception Exception
		{
			get { return exception; }
			set { exception = value; }
		}

		/// <summary>
		/// The position the axis is moving to.
		/// </summary>
		public double Position
		{
			// Safe without a check, since every constructor stores at least one element.
			get { return positions[0]; }
		}

		/// <summary>
		/// The distance to move.
		/// </summary>
		public double Distance
		{
			get { return distance; }
		}

		/// <summary>
		/// Gets the Unit value.
		/// </summary>
		public Unit Unit
		{
			get { return units[0]; }
		}

		/// <summary>
		/// Gets the number of items.
		/// </summary>
		public int Count
		{
			get { return positions.Length; }
		}

		/// <summary>
		/// Get the position for a specified axis.
		/// </summary>
		/// <param name="index">The axis index.</param>
		/// <returns>The position.</returns>
		public double GetAxisPosition(int index)
		{
			// Valid indexes run from 0 to Count - 1; for example, with Count 2, index 2 throws
			// ArgumentOutOfRangeException carrying the bad index.
			if (index < 0 || index >= positions.Length)
			{
				string message = MotionResources.GetString("Ellalin.Metrology.Motion.Interfaces.Strings", "Motion.OutOfRange");
				throw new ArgumentOutOfRangeException("index", index, message);
			}
			return positions[index];
		}

		/// <summary>
		/// Gets the Unit for an axis.
		/// </summary>
		/// <param name="index">The axis index.</param>
		/// <returns>THe Unit value.</returns>
		public Unit GetAxisUnit(int index)
		{
			if (index < 0 || index >= units.Length)
			{
				string message = MotionResources.GetString("Ellalin.Metrology.Motion.Interfaces.Strings", "Motion.OutOfRange");
				throw new ArgumentOutOfRangeException("index", index, message);
			}
			return units[index];
		}
	}
#endregion
}
