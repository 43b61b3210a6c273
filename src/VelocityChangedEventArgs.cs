using System;

namespace Ellalin.Metrology.Motion.Interfaces
{
    /// <summary>
    /// Defines a class type for arguments of VelocityChanged() events.
    /// </summary>
    public class VelocityChangedEventArgs : EventArgs
    {
        private double velocity;

        /// <summary>
        /// Initialize the Velocity object.
        /// </summary>
        public VelocityChangedEventArgs()
        {
            // NaN marks that no velocity was supplied, so readers can tell an unset value from a
            // real zero.
            velocity = double.NaN;
        }

        /// <summary>
        /// Initialize the Velocity object.
        /// </summary>
        /// <param name="velocity">the Velocity data</param>
        public VelocityChangedEventArgs(double velocity)
            : this()
        {
            this.velocity = velocity;
        }

        /// <summary>
        /// Get or set the velocity.
        /// </summary>
        public double Velocity
        {
            get { return velocity; }
            set { velocity = value; }
        }
    }
}
