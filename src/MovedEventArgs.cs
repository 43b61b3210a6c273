using System;
using Ellalin.Metrology.Analysis.Interop;

namespace Ellalin.Metrology.Motion.Interfaces
{
#region Moved Event Args


	/// <summary>
	/// Defines the event arguments for the Moved event.
	/// </summary>
	public class MovedEventArgs : EventArgs
	{
		private readonly bool moveAborted;
		private readonly bool hasError;
		/// <summary>
		/// Parallel arrays: positions[i] is expressed in units[i], and both have the same length.
		/// </summary>
		private readonly double[] positions;
		private readonly Unit[] units;

		/// <summary>
		/// Initializes the MovedEventArgs.
		/// </summary>
		/// <param name="position">The position the axis moved to.</param>
		/// <param name="unit">The Unit the axis moved to.</param>
		public MovedEventArgs(double position, Unit unit)
			: this(position, unit, false, false)
		{
		}

		/// <summary>
		/// Initializes the MovedEventArgs.
		/// </summary>
		/// <param name="position">The position the axis moved to.</param>
		/// <param name="unit">The Unit the axis moved to.</param>
		/// <param name="moveAborted">Indicates if the move has been aborted.</param>
		/// <param name="hasError">Indicates if an error has occurred during the move.</param>
		public MovedEventArgs(double position, Unit unit, bool moveAborted, bool hasError)
		{
			this.moveAborted = moveAborted;
			this.hasError = hasError;
			// A single move is stored as one-element arrays, so Count is 1 and index 0 mirrors
			// Position and Unit.
			positions = new[] {position};
			units = new[] {unit};
		}

		/// <summary>
		/// Initializes the MovedEventArgs.
		/// </summary>
		/// <param name="positions">The positions the MotionController moved to.</param>
		/// <param name="units">The Units the axis moved to.</param>
		public MovedEventArgs(double[] positions, Unit[] units)
			: this(positions, units, false, false)
		{
		}

		/// <summary>
		/// Initializes the MovedEventArgs.
		/// </summary>
		/// <param name="positions">The positions the MotionController moved to.</param>
		/// <param name="units">The Units the axis moved to.</param>
		/// <param name="moveAborted">Indicates if the move has been aborted.</param>
		/// <param name="hasError">Indicates if an error has occurred during the move.</param>
		/// <exception cref="ArgumentException">If positions.Length does not equal units.Length an ArgumentException will be thrown.</exception>
		public MovedEventArgs(double[] positions, Unit[] units, bool moveAborted, bool hasError)
		{
			// A null array throws NullReferenceException here, not ArgumentNullException. Empty
			// arrays are allowed, giving Count 0.
			if (positions.Length != units.Length)
			{
				string message = MotionResources.GetString("Ellalin.Metrology.Motion.Interfaces.Strings", "Motion.PositionAndUnitCounts");
				throw new ArgumentException(message);
			}
			this.moveAborted = moveAborted;
			this.hasError = hasError;
			// Defensive copies keep the args immutable even if the caller reuses its arrays.
			this.positions = new double[positions.Length];
			positions.CopyTo(this.positions, 0);
			this.units = new Unit[units.Length];
			units.CopyTo(this.units, 0);
		}

		/// <summary>
		/// Indicates if the move was aborted.
		/// </summary>
		public bool MoveAborted
		{
			get { return moveAborted; }
		}

		/// <summary>
		/// Indicates if an error has occured during the move.
		/// </summary>
		public bool HasError
		{
			get { return hasError; }
		}

		/// <summary>
		/// The position the axis is moving to.
		/// </summary>
		public double Position
		{
			get
			{
				// With zero axes this returns NaN instead of throwing, unlike GetAxisPosition.
				if (positions.Length > 0)
					return positions[0];
				return double.NaN;
			}
		}

		/// <summary>
		/// Gets the Unit.
		/// </summary>
		public Unit Unit
		{
			get
			{
				if (units.Length > 0)
					return units[0];
				// The fallback unit for an empty move is Nanometers, which does not signal that no
				// unit was given.
				return Unit.Nanometers;
			}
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
			// Indexes run from 0 to Count - 1; anything else throws with a localized message. With
			// Count 3, index 3 throws.
			if (index < 0 || index >= positions.Length)
			{
				string message = MotionResources.GetString("Ellalin.Metrology.Motion.Interfaces.Strings", "Motion.OutOfRange");
				throw new ArgumentOutOfRangeException("index", index, message);
			}
			return positions[index];
		}

		/// <summary>
		/// Returns the Unit for this axis.
		/// </summary>
		/// <param name="index">The axis index.</param>
		/// <returns>The Unit value.</returns>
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
