using System;

using Ellalin.Metrology.Instrument.Interfaces.Component;
using Ellalin.Metrology.Analysis.Interop;


namespace Ellalin.Metrology.Motion.Interfaces
{
    /// <summary>
    /// Interface to access a single IAxis of a IMotion object.
    /// </summary>
    /// <remarks>
    /// Meaning of default units for position, velocity and acceleration are implementation
    /// dependent.  For example, the Axis class is implemented maintaining the axis in use units.
    /// <para/>
    /// IsEnabled and IsEnabled inherited from IHardwareDevice for the physical and 
    /// implementation hardware state.  This is for realizing simplistic operation enable and software enable
    /// states respectively.  For the IAxis derived class, this may, or may not apply, to the Amplifier Enable.
    /// </remarks>
    public interface IAxis : IAxisBase, IHardwareDevice, IDisposable
    {
        /// <summary>
        /// Gets the base unit for position. It does not apply to
        /// actuator errors since this may be unknown due to the implementation
        /// of the motion system.
        /// </summary>
        Unit PhysicalPositionUnit { get; }

        /// <summary>
        /// Gets the base unit for velocity. 
        /// </summary>
        Unit PhysicalVelocityUnit { get; }

        /// <summary>
        /// Gets the base unit for acceleration. 
        /// </summary>
        Unit PhysicalAccelerationUnit { get; }

        /// <summary>
        /// Gets the position conversion factor.
        /// </summary>
        /// <remarks>
        /// The Multiplier to convert to the base unit.
        /// <para/>
        /// Example: Position is in PhysicalPositionUnit in % (0.01).  The axis is used in fractions.
        /// The multiplier should be set to 100.
        /// </remarks>
        double PhysicalPositionUnitScalar { get; }

        /// <summary>
        /// Gets the velocity conversion factor.
        /// </summary>
        /// <remarks>
        /// This multiplier that converts whatever PositionConverter converts to/from
        /// to velocity in the physical unit.
        /// <para/>
        /// Example: Velocity is in PhysicalVelocityUnit in % (0.01)  The axis is used in fractions.
        /// The multiplier should be set to 100.
        /// </remarks>
        double PhysicalVelocityUnitScalar { get; }

        /// <summary>
        /// Gets the physical acceleration unit scalar.
        /// </summary>
        double PhysicalAccelerationUnitScalar { get; }

        /// <summary>
        /// Returns the list of coordinate axes associated with this axis.
        /// It is guaranteed during initialization the index = 0 will contain the parent coordinate system, but
        /// on order indexes cannot be guaranteed. Therefore, do a string search of CoordinateSystems for the desired
        /// base label to get to a specific coordinate system
        /// </summary>
        AxisCoordinateSystemCollection CoordinateSystems { get; }
    }
}
