using System;
using Ellalin.Metrology.Instrument.Interfaces.Component;

namespace Ellalin.Metrology.Motion.Interfaces
{
    /// <summary>
    /// An IJoystickAxis is a simple single-dimension linear movement 
    /// control. 
    /// </summary>
    /// <remarks>It 
    /// offers the advantages of
    /// being (like the Logitech 3DConnection products) a five- or six-dimensional hand 
    /// controller that can be used for controlling motion.
    /// <para/>
    /// IJoystickAxis classes are a primitive to Joystick Classes. They are meant to have
    /// a relationship to IPendentAxis in a similar way to that of IJoystick to IPendent.
    /// </remarks>
    public interface IJoystickAxis : IJoystickObject
    {
        
        /// <summary>
        /// The integer amount that is current for this joystick.
        /// </summary>
        int State { get; }

        /// <summary>
        /// The slider percentage of this axis
        /// </summary>
        /// <remarks>They are the same, and based on long-taken
        /// joystick-to-motion ratios in legacy code</remarks>
        double SliderPercent { get;}

        /// <summary>
        /// Analog or digital range of movement.
        /// </summary>
        int OutputMin { get; set; }
 
        /// <summary>
        /// See OutputMin
        /// </summary>
        int OutputMax { get; set; }

        /// <summary>
        /// The amount which of total travel that is not outputted to allow axes to come close to zero without
        /// moving
        /// </summary>
        double DeadZonePercent { get; }

        /// <summary>
        /// An event fired when the state of this joystick axis changes.
        /// </summary>
        event EventHandler<JoystickAxisEventArgs> StateChanged;
    }
}
