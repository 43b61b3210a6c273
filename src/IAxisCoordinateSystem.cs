using System;

using Ellalin.Metrology.Instrument.Interfaces.Component;
using Ellalin.Metrology.Analysis.Interop;
using Ellalin.Metrology.Analysis.Interop.UnitConverters;
using Ellalin.Metrology.Common;

namespace Ellalin.Metrology.Motion.Interfaces
{
    /// <summary>
    /// Interface to access a single IAxisCoordinateSystem of a IAxisBase object.
    /// </summary>
    /// <remarks>
    /// Meaning of default units for position, velocity and acceleration are implementation
    /// dependent.
    /// <para/>
    /// IsEnabled and IsEnabled inherited from IHardwareDevice for the physical and 
    /// implementation hardware state.  This is for realizing simplistic operation enable and software enable
    /// states respectively.  For the IAxis derived class, this may, or may not apply, to the Amplifier Enable.
    /// </remarks>
    public interface IAxisCoordinateSystem : IAxisBase, IHardwareDevice, IDisposable
    {
        /// <summary>
        /// Gets the name of the axis underlying the coordinate system
        /// </summary>
        string BaseLabel { get; }
        
        /// <summary>
        /// Gets the unique identifier of the axis part of the coordinate system
        /// </summary>
        int BaseId { get; }
        
        /// <summary>
        /// Gets the unique string identifier of the axis part of the coordinate system
        /// </summary>
        string BaseIdString { get; }
        
        /// <summary>
        /// Gets a reference to the base axis underlying the coordinate system
        /// </summary>
        IAxis Axis { get; }

        /// <summary>
        /// Gets the axis (actuator) position that corresponds to the zero position for this axis (coordinate system)
        /// </summary>
        double ZeroPosition { get; }
        
        /// <summary>
        /// Gets a reference to indicate whether or not this axis has been inverted
        /// </summary>
        bool IsInverted { get; }

        /// <summary>
        /// Changes the default unit of position
        /// </summary>
        /// <param name="newUnits">new unit</param>
        void ChangePositionUnit(Unit newUnits);

        /// <summary>
        /// Changes the default unit of velocity
        /// </summary>
        /// <param name="newUnits">new unit</param>
        void ChangeVelocityUnit(Unit newUnits);
        
        /// <summary>
        /// Changes the default unit of acceleration
        /// </summary>
        /// <param name="newUnits">new unit</param>
        void ChangeAccelerationUnit(Unit newUnits);
        
        /// <summary>
        /// Sets the zero position, minimum position, maximum position and whether or not the axis will
        /// be inverted
        /// </summary>
        /// <param name="zeroPosition">position that will equal 0</param>
        /// <param name="minPosition">minimum value</param>
        /// <param name="maxPosition">maximum value</param>
        /// <param name="invert">inverted if true, non-inverted if false</param>
        void SetRange(double zeroPosition, double minPosition, double maxPosition, bool invert);
        
        /// <summary>
        /// Sets the zero position, invert and return to original unit type
		/// Minimum and Maximum value are automatically calculated based on the higher and lower limit of base axis
        /// </summary>
        /// <param name="zeroPosition">position that will equal zero</param>
        /// <param name="invert">inverted if true, non-inverted if false</param>
        void SetRange(double zeroPosition, bool invert);

        /// <summary>
        /// Get the zero position of this axis in a specified unit
        /// </summary>
        /// <param name="unit">Unit type</param>
        double GetZeroPositionInUnit(Unit unit);
    }
}
