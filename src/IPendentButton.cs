using System;
using System.Collections.ObjectModel;

namespace Ellalin.Metrology.Motion.Interfaces
{
    /// <summary>
    /// Interface to a button on a pendent
    /// </summary>
    public interface IPendentButton : IDisposable 
    {

        /// <summary>
        /// This specific key given by client.
        /// </summary>
        object Key { get; set; }

        /// <summary>
        /// label for button
        /// </summary>
        string Label { get; set; }

        /// <summary>
        /// True if the button is initialized
        /// </summary>
        bool IsInitialized { get; }

        /// <summary>
        /// True if the button is enabled
        /// </summary>
        bool IsEnabled { get; set; }

        /// <summary>
        /// The joystick buttons behind this pendent button
        /// </summary>
        ReadOnlyCollection<IJoystickButton> JoystickButtons { get;  }

        /// <summary>
        /// True if the button is pressed
        /// </summary>
        bool Pressed { get; set; }

        /// <summary>
        /// Initializes the button
        /// </summary>
        void Initialize();

        /// <summary>
        /// Indicate that this type is your type.
        /// </summary>
        bool IsTypeOf(PendentButtonTypes type);

        /// <summary>
        /// polite way to get a reference to this type as the specified one
        /// </summary>
        IPendentButton GetAsType(PendentButtonTypes type);

        /// <summary>
        /// fired when the state of the button changes
        /// </summary>
        event EventHandler<PendentButtonEventArgs> StateChanged;
    }

}
