using System;
using Ellalin.Metrology.Analysis.Interop;

namespace Ellalin.Metrology.Motion.Interfaces
{
    /// <summary>
    /// Defines the class type for the PositionErrorChanged event.
    /// </summary>
    public class PositionErrorChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Mutable so handlers can adjust the values after the event is raised.
        /// </summary>
        private double positionError;
        private Unit unit;

        /// <summary>
        /// Initializes the PositionErrorChangedEventArgs object.
        /// </summary>
        public PositionErrorChangedEventArgs()
        {
            // NaN marks a missing error value, and default(Unit) is whatever the first enum member
            // is, not a chosen unit.
            positionError = double.NaN;
            unit = default(Unit);
        }

        /// <summary>
        /// Initializes the PositionErrorChangedEventArgs object.
        /// </summary>
        /// <param name="positionError">The position error.</param>
        /// <param name="unit">The unit of stage position error.</param>
        public PositionErrorChangedEventArgs(double positionError, Unit unit)
        {
            // This overload does not chain to the default constructor, so both fields come only
            // from the arguments.
            this.positionError = positionError;
            this.unit = unit;
        }


        /// <summary>
        /// Gets, sets the stage position error.
        /// </summary>
        public double PositionError
        {
            get { return positionError; }
            set { positionError = value; }
        }

        /// <summary>
        /// Gets, sets the stage unit.
        /// </summary>
        public Unit Unit
        {
            get { return unit; }
            set { unit = value; }
        }
    }
}
