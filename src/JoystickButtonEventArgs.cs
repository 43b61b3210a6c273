using System;

namespace Ellalin.Metrology.Motion.Interfaces
{
    /// <summary>
    /// Defines the event argument used to send button press/release messages.
    /// </summary>
    public class JoystickButtonEventArgs : EventArgs
    {
        /// <summary>
        /// Set only by the constructor: true for a press, false for a release.
        /// </summary>
        private bool pressed;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pressed">A value indicating if the switch was pressed.</param>
        public JoystickButtonEventArgs(bool pressed)
        {
            this.pressed = pressed;
        }

        /// <summary>
        /// Gets value that indicates if the Joystick Switch was pressed or released.
        /// </summary>
        public bool Pressed
        {
            get
            {
                return this.pressed;
            }
        }
    }
}
