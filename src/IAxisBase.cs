using System;
using System.Collections.ObjectModel;

using Ellalin.Metrology.Instrument.Interfaces.Component;
using Ellalin.Metrology.Analysis.Interop;
using Ellalin.Metrology.Analysis.Interop.UnitConverters;
using Ellalin.Metrology.Common;

namespace Ellalin.Metrology.Motion.Interfaces
{
    /// <summary>
    /// base interface for both Pendent and Axis access
    /// </summary>
    /// <remarks>Some interfaces encropching on this base
    /// are read-only in violation of the Interface Segragation principle</remarks>
    public interface IAxisBase : IHardwareDevice, IDisposable 
    {

        /// <summary>
        /// Moves at an constant velocity using the default axis units
        /// </summary>
        /// <param name="velocity">sets the velocity of axis</param>
        void MoveAtVelocity(double velocity);

        /// <summary>
        /// Moves at an constant velocity using the specified unit
        /// </summary>
        /// <param name="velocity">the velocity to move at</param>
        /// <param name="unit">unit of the velocity. this will be converted to the unit of the axis</param>
        void MoveAtVelocity(double velocity, Unit unit);

        /// <summary>
        /// Moves to physical home of the axis
        /// </summary>
        void MoveToHome();

        /// <summary> 
        /// This method begins an asynchronous request to move to home of the axis
        /// </summary>
        /// <returns>An IAsyncResult that represents the status of this method</returns>
        IAsyncResult MoveToHomeAsync();

        /// <summary> 
        /// This method begins an asynchronous request to move to home of the axis
        /// </summary>
        /// <param name="callback">User defined method to call when the request is done</param>
        /// <returns>An IAsyncResult that represents the status of this method</returns>
        IAsyncResult MoveToHomeAsync(AsyncCallback callback);

        /// <summary>
        /// Moves to the specified position
        /// </summary>
        /// <param name="position">The position in default axis units</param>      
        void Move(double position);

        /// <summary>
        /// Moves the specified position in specified unit
        /// </summary>
        /// <param name="position">The position in default axis units</param>   
        /// <param name="unit">The unit that position belongs</param>
        void Move(double position, Unit unit);

        /// <summary> 
        /// This method begins an asynchronous request to move to position
        /// </summary>
        /// <param name="position">The position in default axis units</param>
        /// <returns>An IAsyncResult that represents the status of this method</returns>
        IAsyncResult MoveAsync(double position);

        /// <summary> 
        /// This method begins an asynchronous request to move to position
        /// </summary>
        /// <param name="position">The position in default axis units</param>
        /// <param name="callback">User defined method to call when the request is done</param>
        /// <returns>An IAsyncResult that represents the status of this method</returns>
        IAsyncResult MoveAsync(double position, AsyncCallback callback);

        /// <summary> 
        /// This method begins an asynchronous request to move to position
        /// </summary>
        /// <param name="position">The position in default axis units</param>
        /// <param name="unit">The unit the position is in</param>
        /// <returns>An IAsyncResult that represents the status of this method</returns>
        IAsyncResult MoveAsync(double position, Unit unit);

        /// <summary> 
        /// This method begins an asynchronous request to move to object
        /// </summary>
        /// <param name="position">The position in default axis units</param>
        /// <param name="unit">The unit the position is in</param>
        /// <param name="callback">User defined method to call when the request is done</param>
        /// <returns>An IAsyncResult that represents the status of this method</returns>
        IAsyncResult MoveAsync(double position, Unit unit, AsyncCallback callback);

        /// <summary>
        /// Immediately stop the axis
        /// </summary>
        void Halt();

        /// <summary>
        /// Get decimal precision for a specified units
        /// </summary>
        /// <param name="unit">The unit</param>
        /// <returns>Decimal precision</returns>
        int GetPositionDecimalPrecision(Unit unit);

        /// <summary>
        /// Gets the decimal precision of velocity in a given unit
        /// </summary>
        int GetVelocityDecimalPrecision(Unit unit);

        /// <summary>
        /// Gets the decimal precision of acceleration in a given unit
        /// </summary>
        int GetAccelerationDecimalPrecision(Unit unit);
        
        /// <summary>
        /// Gets the actual position in a specified unit
        /// </summary>
        double GetActualPositionInUnit(Unit unit);

        /// <summary>
        /// Gets the commanded position in a specified unit
        /// </summary>
        double GetCommandedPositionInUnit(Unit unit);

        /// <summary>
        /// Gets the upper limit position in a specified unit
        /// </summary>
        double GetPositionUpperLimitInUnit(Unit unit);

        /// <summary>
        /// Gets the lower limit position in a specified unit
        /// </summary>
        double GetPositionLowerLimitInUnit(Unit unit);

        /// <summary>
        /// Gets velocity of the axis in a specified unit
        /// </summary>
        double GetVelocityInUnit(Unit unit);

        /// <summary>
        /// Sets velocity in a specified unit
        /// </summary>
        void SetVelocity(double value, Unit unit);

        /// <summary>
        /// Gets maximum velocity in a specified unit
        /// </summary>
        double GetMaxVelocityInUnit(Unit unit);

        /// <summary>
        /// Sets maximum velocity in a specified unit 
        /// </summary>
        void SetMaxVelocity(double value, Unit unit);

        /// <summary>
        /// Gets the deault velocity in a specified unit
        /// </summary>
        double GetDefaultVelocityInUnit(Unit unit);

        /// <summary>
        /// Gets acceleration of the axis in a specified unit
        /// </summary>
        double GetAccelerationInUnit(Unit unit);

        /// <summary>
        /// Sets acceleration of the axis in a specified unit
        /// </summary>
        void SetAcceleration(double value, Unit unit);

        /// <summary>
        /// Gets maximum acceleration in a specified unit
        /// </summary>
        double GetMaxAccelerationInUnit(Unit unit);

        /// <summary>
        /// Sets maximum acceleration in a specified unit
        /// </summary>
        void SetMaxAcceleration(double value, Unit unit);

        /// <summary>
        /// Gets deault acceleration in a specified unit.
        /// </summary>
        double GetDefaultAccelerationInUnit(Unit unit);

        /// <summary>
        /// Description of the axis
        /// </summary>
        string Label { get; }

        /// <summary>
        /// Gets the default position unit.
        /// </summary>
        Unit PositionUnit { get; }

        /// <summary>
        /// Gets position unit converter
        /// </summary>
        MotorPositionConverter PositionConverter { get; }

        /// <summary>
        /// Gets the default velocity unit
        /// </summary>
        Unit VelocityUnit { get; }

        /// <summary>
        /// Gets velocity unit converter
        /// </summary>
        MotorVelocityConverter VelocityConverter { get; }

        /// <summary>
        /// Gets the default acceleration unit
        /// </summary>
        Unit AccelerationUnit { get; }

        /// <summary>
        /// Gets acceleration unit converter
        /// </summary>
        MotorAccelerationConverter AccelerationConverter { get; }

        /// <summary>
        /// Gets the actual position of the axis.
        /// </summary>
        double ActualPosition { get; }

        /// <summary>
        /// Gets the commanded position of the axis.
        /// </summary>
        double CommandedPosition { get; }

        /// <summary>
        /// Gets or sets position upper limit of the axis.
        /// </summary>
        double PositionUpperLimit { get; set; }

        /// <summary>
        /// Gets or sets position lower limit of the axis.
        /// </summary>
        double PositionLowerLimit { get; set; }

        /// <summary>
        /// Gets position difference between the actual position and commanded position of the axis.
        /// </summary>
        double PositionError { get; }

        /// <summary>
        /// Indicates whether the axis is homed or not.
        /// </summary>
        bool IsHomed { get; }
        
        /// <summary>
        /// Gets or sets axis velocity
        /// </summary>
        double Velocity { get; set; }
        
        /// <summary>
        /// Gets or sets maximum velocity of the axis
        /// </summary>
        double MaxVelocity { get; set; }

        /// <summary>
        /// Gets default axis velocity.
        /// </summary>
        double DefaultVelocity { get; }

        /// <summary>
        /// Gets or sets axis acceleration
        /// </summary>
        double Acceleration { get; set; }
        
        /// <summary>
        /// Gets or sets maximum acceleration of the axis
        /// </summary>
        double MaxAcceleration { get; set; }

        /// <summary>
        /// Gets default axis acceleration
        /// </summary>
        double DefaultAcceleration { get; }

        /// <summary>
        /// Indicates if the axis current position is within 
        /// the upper and lower limit.
        /// </summary>
        bool InLimit { get; }

        /// <summary>
        /// Indicates if the axis current position is at or beyond the lower limit.
        /// </summary>
        bool IsLowLimit { get; }

        /// <summary>
        /// Indicates if the axis current position is at or beyond the upper limit.
        /// </summary>
        bool IsHighLimit { get; }

        /// <summary>
        /// Indicates wether or not the axis can move.
        /// </summary>
        bool OperationEnabled { get; set;}

        /// <summary>
        /// Gets or sets AxisMoveMode of the axis
        /// </summary>
        AxisMoveMode MoveMode { get; set; }

        /// <summary>
        /// Gets the homing method of the axis
        /// </summary>
        HomingMethod HomingMethod { get; }

        /// <summary>
        /// Gets or sets Indicates whether actual position of the axis is absolute or not before the axis gets homed.
        /// </summary>
        bool AllowAbsolutePositionBeforeHome { get; set; }

        /// <summary>
        /// Indicates whether or not the controller supports an axis error mapping tool
        /// </summary>
        bool SupportsErrorMapping { get; }

        /// <summary>
        /// Indicates if error mapping tool is used for the axis
        /// </summary>
        /// <remarks>
        /// This method is strictly for file operations, it does not enable error applcation,
        /// or do anything else except load an error map file for use, or not use one.  Selecting
        /// False in this way will also null out the ErrorMappingFile path member.
        /// Check SupportsErrorMapping first.  This is a LOAD-type operation.  
        /// <para/>
        /// Clients thinking that calling either SaveErrorMap or
        /// ApplyErrorMap will enable the error mapping are mistaken- those method do not do that.  
        /// </remarks>
        bool ErrorMappingEnabled { get; set; }

        /// <summary>
        /// Determines if error map operations are updating the motion controller (should be true after calling ApplyErrorMap)
        /// </summary>
        /// <remarks>Check SupportsErrorMapping first</remarks>
        bool ErrorMappingActive { get; }

        /// <summary>
        /// Returns a list of all faults on the axis.
        /// </summary>
        /// <returns>ReadOnlyCollection of current faults.</returns>
        ReadOnlyCollection<Fault> Faults { get; }
        
        /// <summary>
        /// Indicates, whether the axis is moving or not.
        /// </summary>
        /// <remarks>
        /// specifically, while this polls the controller, it see's if it's good to go for another move, so
        /// this is driven by (FSE AND IsMoving) of the detailed status bits of that implementation
        /// </remarks>
        bool IsMoving { get; }

        /// <summary>
        /// Indicates whether or not the axis supports external closed loop control
        /// </summary>
        bool SupportsExternalClosedLoop { get; }

        /// <summary>
        /// Gets or sets whether external closed loop control is enabled for the axis
        /// </summary>
        bool ExternalClosedLoopEnabled { get; set; }

        /// <summary>
        /// Various status/unbiased events for axis status
        /// </summary>
        /// <remarks> clients worried about whether something it waiting upon will throw any events are
        /// invited to send a dummy move at the beginning of each instrument's, say, reinitialization, loop,
        /// and then wait for the client to see that IsMoving is false and await that that event be handled.
        /// This assumes the implementation correctly interpret drives, so clients need to be aware of that too.
        /// </remarks>
        event EventHandler<PositionChangedEventArgs> PositionChanged;
        /// <summary>
        /// All of these events are raised by implementations; subscribers must not assume the
        /// thread they arrive on.
        /// </summary>
        event EventHandler<PositionErrorChangedEventArgs> PositionErrorChanged;
        event EventHandler<StatusChangedEventArgs> StatusChanged;
        event EventHandler<VelocityChangedEventArgs> VelocityChanged;
        /// <summary>
        /// Raised before a move begins; Moved is raised when it ends.
        /// </summary>
        event EventHandler<MovingToPositionEventArgs> MovingToPosition;
        /// <summary>
        /// A handler can set Cancel or Exception on the args to influence the move to home.
        /// </summary>
        event EventHandler<MovingToHomeEventArgs> MovingToHome;
        /// <summary>
        /// The MovedEventArgs raised here are the same type stored per axis in
        /// StageAsyncResult.AxisMoveResults.
        /// </summary>
        event EventHandler<MovedEventArgs> Moved;
        /// <summary>
        /// fault events.  Motion systems implement this based on their perspective of which faults 
        /// are detected.
        /// </summary>
        event EventHandler<FaultEventArgs> Fault;
        /// <summary>
        /// fires when a fault is cleared
        /// </summary>
        event EventHandler<FaultEventArgs> FaultCleared;
        /// <summary>
        /// fires when ErrorMappingEnabled changes
        /// </summary>
        event EventHandler<ValueChangedEventArgs<Boolean>> ErrorMappingEnabledChanged;
        /// <summary>
        /// fires when ErrorMappingActive changes
        /// </summary>
        event EventHandler<ValueChangedEventArgs<Boolean>> ErrorMappingActiveChanged;
        /// <summary>
        /// fires when axis indiates movement
        /// </summary>
        event EventHandler Moving;
        /// <summary>
        /// fires when axis indicates that movement has stopped
        /// </summary>
        event EventHandler NotMoving;
        /// <summary>
        /// hooks to a confirmation event.  The process confirmating dialog runs asynch-wise so this 
        /// class must guard against multiple subscribers, and code treatment.
        /// </summary>
        event EventHandler<InitializeConfirmationEventArgs> InitializeConfirmation;
    }
}
