using System;
using Ellalin.Metrology.Instrument.Interfaces.Component;

namespace Ellalin.Metrology.Motion.Interfaces
{
    /// <summary>
    /// Interface to a joystick button
    /// </summary>
    public interface IJoystickButton : IJoystickObject
    {
        /// <summary>
        /// True if the button is pressed.
        /// </summary>
        bool Pressed { get; }

        /// <summary>
        /// an event fired when the state of the button changes
        /// </summary>
        event EventHandler<JoystickButtonEventArgs> StateChanged;
    }
}
