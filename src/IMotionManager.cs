using System;

using Ellalin.Metrology.Instrument.Interfaces.Component;
using Ellalin.Metrology.Common;

namespace Ellalin.Metrology.Motion.Interfaces
{
    /// <summary>
    /// IMotionManager is a singleton which serves as the dispatcher of Axis, Pendent, and 
    /// similar motion objects.
    /// </summary>
    /// <remarks>Variables inside it are supplied by the one and only MotionBuilder, and should be
    /// considered read only.  There are also convenience properties supplied for the motion axes
    /// because they tend to be very very well known from the beginning.</remarks>
    public interface IMotionManager : IDisposable
    {
        /// <summary>
        /// IAxisBase, in the known configuration, for the x axis
        /// </summary>
        /// <remarks>This property allows the client to work with an individual axis 
        /// for those clients that do not need to 
        /// Displace that with a IMotion object.  In the case of a custom
        /// stage implementation, that individual axis will <b>NOT</b> be useful.
        /// <para/>
        /// Another reason for use of this, or any other axis object:
        /// getting motor travel/velocity/accel related information via basic SI encounters
        /// tricky unit issues overcome by use of a IAxisBase member.</remarks>
        IAxisBase AxisX { get; }

        /// <summary>
        /// IAxisBase, in the known configuration, for the y axis
        /// </summary>
        IAxisBase AxisY { get; }

        /// <summary>
        /// IAxisBase, in the known configuration, for the z axis
        /// </summary>
        IAxisBase AxisZ { get;  }

        /// <summary>
        /// IAxisBase, in the known configuration, for the rx axis
        /// </summary>
        IAxisBase AxisRX { get; }

        /// <summary>
        /// IAxisBase, in the known configuration, for the ry axis
        /// </summary>
        IAxisBase AxisRY { get; }

        /// <summary>
        /// IAxisBase, in the known configuration, for the rz axis
        /// </summary>
        IAxisBase AxisRZ { get; }       

        /// <summary>
        /// The IMotion object that represents the stage for Z.
        /// </summary>
        IMotion StageZ { get; } 
        /// <summary>
        /// The IMotion object that represents the stage for XY.
        /// </summary>
       IMotion StageXY { get; }
        /// <summary>
       /// The IMotion object that represents the stage for RxRy.
        /// </summary>
        IMotion StageRxRy { get; }
        
        /// <summary>
        /// The IMotion object that represents the stage for XRz.
        /// </summary>
        IMotion StageXRz { get; }
        /// <summary>
        /// The IMotion object that represents the stage for XYRz
        /// </summary>
        IMotion StageXYRz { get; }
        /// <summary>
        /// The IMotion object that representxs the stage for all the axes.
        /// </summary>
        IMotion StageAll { get; }

        /// <summary>
        /// Indicates if all of the axes are stationary.
        /// </summary>
        bool AreAllAxesStationary { get; }

        /// <summary>
        /// Indicates if any of the axes are in motion.
        /// </summary>
        bool IsAnyAxisMoving { get; }

        /// <summary>
        /// Indicates if the axis is in motion.
        /// </summary>
        bool IsAxisMoving(IAxisBase axis);

        /// <summary>
        /// waits for the <see cref="IMotion.MoveToHome()"/> to complete
        /// </summary>
        /// <param name="stage">which stage is requested to home</param>
        /// <param name="timeout">the amount of seconds to wait</param>
        void HomeStage(IMotion stage, int timeout);

        /// <summary>
        /// async home for stage.  clients notified with an instance of StageAsyncResult
        /// </summary> 
        void HomeStageAsync(IMotion stage);

        /// <summary>
        /// True if there's a pendent object configured for the current motion.
        /// </summary>
        bool HasPendent { get; }

        /// <summary>
        /// True if the pendent is enabled
        /// </summary>
        bool IsPendentEnabled { get; }
        
        /// <summary>
        /// Pushes a pendent enable state onto the stack.
        /// </summary>
        /// <param name="enable">the state to push</param>
        void PushPendentEnable(bool enable);

        /// <summary>
        /// Pushes a pendent enable state onto the stack.
        /// </summary>
        void PushPendentEnable(bool enable, bool pushOnError);

        /// <summary>
        /// attempts to push a pendent enable state onto the stack, and returns the exception
        /// encountered instead of throwing it.
        /// See <see cref="PushPendentEnable(bool)"/>
        /// </summary>
        Exception TryPushPendentEnable(bool enable);

        /// <summary>
        /// attempts to push a pendent enable state onto the stack, retrying loopCount times,
        /// and returns the exception encountered instead of throwing it.
        /// </summary>
        /// <param name="loopCount"></param>
        /// <param name="enable"></param>
        Exception TryPushPendentEnable(
            bool enable,
            int loopCount,
            int millisecondsLoopDelay);

        /// <summary>
        /// Enables or disables the pendent.
        /// </summary>
        /// <param name="enable">If 'true', move the pendent axes, otherwise, insure they don't move.</param>
        void EnablePendent(bool enable);

        /// <summary>
        /// Enables or disables the pendent, retrying loopCount times.
        /// See <see cref="EnablePendent(bool)"/>
        /// </summary> 
        void EnablePendent(
            bool enable,
            int loopCount,
            int millisecondsLoopDelay);

        /// <summary>
        /// Attempts to enable or disable the pendent.
        /// </summary>
        /// <param name="enable">If 'true', move the pendent axes, otherwise, insure they don't move.</param>
        /// <returns>any exception encountered</returns>
        Exception TryEnablePendent(bool enable);

        /// <summary>
        /// Attempts to enable or disable the pendent, retrying loopCount times.
        /// </summary>
        /// <param name="enable"></param>
        /// <param name="loopCount"></param>
        /// <param name="millisecondsLoopDelay"
        /// ></param>
        /// <returns>any exception encountered</returns>
        Exception TryEnablePendent(
            bool enable,
            int loopCount,
            int millisecondsLoopDelay);

        /// <summary>
        /// Pops the pendent state
        /// </summary>
        void PopPendentEnable();

        /// <summary>
        /// Pops the pendent state
        /// </summary>
        void PopPendentEnable(bool popOnError);

        /// <summary>
        /// Attempts to pop the pendent state
        /// </summary>
        /// <returns>any exception encountered</returns>
        Exception TryPopPendentEnable();

        /// <summary>
        /// Attempts to pop the pendent state, retrying loopCount times
        /// </summary>
        /// <returns>any exception encountered</returns>
        Exception TryPopPendentEnable(int loopCount, int millisecondsLoopDelay);

        /// <summary>
        /// fires when the pendent enable state changes.
        /// </summary>

        event EventHandler<ValueChangedEventArgs<bool>> PendentEnableChanged;

        /// <summary>
        /// fires when all axes indicate stationary.
        /// </summary>
        event EventHandler AllAxesStationary;

        /// <summary>
        /// fires when any axis indicates movement
        /// </summary>
        event EventHandler AnyAxisMoving;

    }
}
