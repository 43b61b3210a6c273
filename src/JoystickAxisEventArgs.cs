using System;
using Ellalin.Metrology.Analysis.Interop;

namespace Ellalin.Metrology.Motion.Interfaces
{
	/// <summary>
    /// All of the neccessary details to sping a joystick
	/// </summary>
	public class JoystickAxisEventArgs :EventArgs
	{
        /// <summary>
        /// The meaning of each state value is left to the producer and consumer of the event.
        /// </summary>
        int state;
        double sliderPercent;

        /// <summary>
        /// Current state of the joystick axis
        /// </summary>
        public int State
        {
            get {return state;}
        }

        /// <summary>
        /// How fast or slow to move the axis, expressed as a percentage
        /// </summary>
        public double SliderPercent
        {
            get { return sliderPercent; }
        }

		/// <summary>
		/// Constructor sets all props
		/// </summary>
		/// <param name="state">Current state of the joystick axis</param>
        /// <param name="sliderPercent">How fast or slow to move the axis, expressed as a percentage</param>
        public JoystickAxisEventArgs(int state, double sliderPercent)
		{
		    this.state = state;
		    this.sliderPercent = sliderPercent;
		}
	}
}
