using System;

namespace Ellalin.Metrology.Motion.Interfaces
{
	/// <summary>
	/// All of the neccessary details of a change to a joystick button state
	/// </summary>
	public class PendentButtonEventArgs : EventArgs
	{
        /// <summary>
        /// Holds the state after the change: true means pressed, false means released.
        /// </summary>
        bool pressed;

		/// <summary>
        ///  Constructor that initializes with the specified pressed state
		/// </summary>
		/// <param name="pressed">pressed state of the associated button</param>
		public PendentButtonEventArgs(bool pressed)
		{
            this.pressed = pressed;
		}

        /// <summary>
        /// Current state of the pendent button
        /// </summary>
        public bool Pressed
        {
            get { return pressed; }
        }
	}
}
