using System;

using Ellalin.Metrology.Instrument.Interfaces.Component;


namespace Ellalin.Metrology.Motion.Interfaces
{
    /// <summary>
    /// Interface to handle a axis in a pendent.
    /// </summary>
    public interface IPendentAxis : IDisposable
    {
        /// <summary>
        /// A label to help the client display this joystick
        /// </summary>
        string Label { get; set; }

        /// <summary>
        /// Gets IAxis object that this pendent is controlling.
        /// </summary>
        IAxis MotionAxis { get; }

        /// <summary>
        /// True if the pendent axis is Initialized
        /// </summary>
        bool IsInitialized { get; }

        /// <summary>
        /// True if this pendent axis is Enabled
        /// </summary>
        bool IsEnabled { get; set; }

        /// <summary>
        /// True if jogging behavior should prevent both directions from being 
        /// enabled simulataneously, until the return of the joystick to center,
        /// for each momentary maintained movement of the joystick 
        /// </summary>
        bool WaitForJoystickZeroBeforeMove { get; set; }
        
        /// <summary>
        /// Initializes the pendent axis.  Once this method has been called 
        /// the contents of the axis property may no longer be changed.
        /// </summary>
        void Initialize();
    }
}
