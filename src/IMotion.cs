using System;
using System.Collections;
using System.Collections.ObjectModel;

using Ellalin.Metrology.Common.Collections;
using Ellalin.Metrology.Instrument.Interfaces.Component;

namespace Ellalin.Metrology.Motion.Interfaces
{
    /// <summary>
    /// Stage interface provides state and control information to an IMotion object.
    /// </summary>
    /// <remarks>The meaning of the actuator axis positional unit is implementation dependent.</remarks>
	public interface IMotion : ICloneable, IDisposable
    {
        /// <summary>
        /// two collection properties, which are lists of Actual and Commanded
        /// </summary>
        /// <seealso cref="SafeGetActualPositions"/>
        DoubleCollection ActualPositions
        { 
		    // The positions are listed in the same order as Axes.
		    get; 
	    }

        /// <summary>
        /// <seealso cref="SafeGetCommandedPositions"/>
        /// </summary>
        DoubleCollection CommandedPositions
        { 
		    // The positions are listed in the same order as Axes.
		    get; 
	    }


        /// <summary>
        /// return status of all IAxis object's Ishomed status as a bitArray.
        /// </summary>
        /// <remarks>This creates a BitArray of each axis in the order they are obtained
        /// from this IMotion's <see cref="Axes"/> IList&lt;IMotionAxis&gt; collection.</remarks>
        BitArray IsHomed
        { 
		    // Bit i gives the homed state of Axes[i], so the bit count equals the axis count.
		    get; 
	    }

        /// <summary>
        /// The returns a list of all the axis used in this IMotion object.
        /// </summary>
        AxisBaseCollection Axes 
        { 
            // Each axis is unique by DeviceIdString, enforced by AxisBaseCollection.
            get; 
        }

        /// <summary>
        /// Identifies the axes used in this IMotion object.
        /// </summary>
        Collection<AxisType> AxisTypes
        {
            // Lists one AxisType per axis.
            get;
        }

        /// <summary>
        /// Returns a copy of itself.
        /// </summary>
        IMotion Clone();

        /// <summary>
        /// Gets an updated list of the current positions and convert to the default position unit.
        /// </summary>
        /// <remarks>
        /// The only difference between the implementation for 
        /// actual and commanded is that the implementation maps the IActualPositions or 
        /// ICommanded list to the IAxes.PositionUnit default unit.  If the user 
        /// specified a custom mapping with GetActualStagePosition() or GetCommandedStagePosition(),
        /// then this member will ignore what the user specified and use the IMotionAxis 
        /// as the final mapping.
        /// </remarks>
        /// <param name="throwExceptions">true to throw exceptions on failure</param>
        /// <returns>List of the axes actual positions</returns>
        DoubleCollection SafeGetActualPositions(bool throwExceptions);
        
        /// <summary>
        /// Gets an updated list of the current positions converted to the default position unit.
        /// </summary>
        /// <seealso cref="SafeGetActualPositions"/>
        DoubleCollection SafeGetCommandedPositions(bool throwExceptions);

        /// <summary>
        /// Moves the stage to the desired axes positions. This call is non-blocking. Clients are expected 
        /// to wait appropriately and not re-enter the move.
        /// </summary>
        /// <returns>IAsyncResult for Move</returns>
		IAsyncResult Move(params double[] positions);

        /// <summary>
        /// Moves the stage to the desired axes positions. This call is non-blocking. Clients are expected 
        /// to wait appropriately and not re-enter the move.
        /// </summary>
        /// <returns>IAsyncResult for Move</returns>
        IAsyncResult Move(AsyncCallback callback, params double[] positions);

        /// <summary>
        ///Moves the stage to the desired StagePosition. This call is non-blocking. Clients are expected 
        /// to wait appropriately and not re-enter the move.
        /// </summary>
        /// <returns>IAsyncResult for Move</returns>
        IAsyncResult Move(StagePosition position);

        /// <summary>
        /// Moves the stage to the desired StagePosition. This call is non-blocking. Clients are expected 
        /// to wait appropriately and not re-enter the move.
        /// </summary>
        /// <returns>IAsyncResult for Move</returns>
        IAsyncResult Move(StagePosition position, AsyncCallback callback);

        /// <summary>
        /// Moves the stage to the device dependent home. This call is non-blocking Clients are expected 
        /// to wait appropriately and not re-enter the move.
        /// </summary>
        /// <returns>IAsyncResult for MoveToHome</returns>
        IAsyncResult MoveToHome();

        /// <summary>
        /// Moves the stage to the device dependent home. This call is non-blocking Clients are expected 
        /// to wait appropriately and not re-enter the move.
        /// </summary>
        /// <param name="callback">this async will call on completion of move</param>
        /// <returns>IAsyncResult for MoveToHome</returns>
        IAsyncResult MoveToHome(AsyncCallback callback);

        /// <summary>
        /// Moves the axis at specific velocities of the stage.
        /// </summary>
        /// <param name="velocities">velocities for each axis</param>
		void MoveAtVelocity(params double[] velocities);

        /// <summary>
        /// Immediately stops all of the axis in the stage.
        /// </summary>
        void Halt();

        /// <summary>
        /// Returns the StagePosition of the actual stage positions.
        /// </summary>
        StagePosition GetActualStagePosition();

        /// <summary>
        /// Returns the StagePosition of the commanded stage positions.
        /// </summary>
        StagePosition GetCommandedStagePosition();

        /// <summary>
        /// Fired when a move is started on any axis in this IMotion object.
        /// </summary>
        event EventHandler<MovingToPositionEventArgs> MovingToPosition;
        
        /// <summary>
        /// Fired when a move to home is started in this IMotion object.
        /// </summary>
        event EventHandler<MovingToHomeEventArgs> MovingToHome;
        
        /// <summary>
        /// Fired when a requested move is finished on any axis in this IMotion object.
        /// </summary>
        event EventHandler<MovedEventArgs> Moved;
    }
}
