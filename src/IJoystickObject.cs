namespace Ellalin.Metrology.Motion.Interfaces
{
    /// <summary>
    /// Common interface for the parts of a joystick, such as axes and buttons
    /// </summary>
    public interface IJoystickObject
    {
        /// <summary>
        /// A key given by the client to look up this object
        /// </summary>
        object Key { get; set; }

        /// <summary>
        /// A label to help the client display this object
        /// </summary>
        string Label { get; set; }

        /// <summary>
        /// The identifier of this object on the joystick
        /// </summary>
        int Id { get; set; }

        /// <summary>
        /// True if this object has been initialized
        /// </summary>
        bool IsInitialized { get; }

        /// <summary>
        /// True if this object is enabled
        /// </summary>
        bool IsEnabled { get; set; }

        /// <summary>
        /// The joystick this object belongs to
        /// </summary>
        IJoystick Joystick { get; }

        /// <summary>
        /// Initializes this object
        /// </summary>
        void Initialize();
    }
}
