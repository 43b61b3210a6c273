using System;
using Ellalin.Metrology.Instrument.Interfaces.Component;

namespace Ellalin.Metrology.Motion.Interfaces
{
    /// <summary>
    /// Interface for a joystick.
    /// </summary>
    /// <remarks>
    /// Joystick axes are a primitive to this class, and IPendentAxis's 
    /// use JoystickAxes to implement them in the world of controlling motion
    /// </remarks>
    public interface IJoystick : IDisposable
    {
        /// <summary>
        /// A label to help the client display this joystick
        /// </summary>
        string Label { get; set;}

        /// <summary>
        /// True if this object has been initialized
        /// </summary>
        bool IsInitialized { get; }

        /// <summary>
        /// True if this object is enabled
        /// </summary>
        bool IsEnabled { get; set; }

        /// <summary>
        /// Get the buttons associated with this joystick
        /// </summary>
        JoystickButtonCollection Buttons { get; }

        /// <summary>
        /// Initializes the joystick
        /// </summary>
        void Initialize();
    }

    
}
