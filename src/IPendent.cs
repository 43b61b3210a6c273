using System;

using Ellalin.Metrology.Instrument.Interfaces.Component;
using Ellalin.Metrology.Common;


namespace Ellalin.Metrology.Motion.Interfaces
{
    /// <summary>
    /// Pendent ia an interface for manipulating a pendent for controlling axes
    /// </summary>
    public interface IPendent : IDisposable
    {
        /// <summary>
        /// A collection of Pendent axes, in implementation-provided preferred
        /// display order
        /// </summary>
        PendentAxisCollection Axes { get;  }

        /// <summary>
        /// The collection of buttons on this pendent.
        /// </summary>
        PendentButtonCollection Buttons { get; }

        /// <summary>
        /// True if the pendent enabled to control axes
        /// </summary>
        bool IsEnabled { get; set; }

        /// <summary>
        /// True if the pendent is Initialized.
        /// </summary>
        bool IsInitialized { get; }

        /// <summary>
        /// True if the pendent is supposed to be enabled when the motion 
        /// controller
        /// is first initialized
        /// </summary>
        bool EnabledOnInitialize { get; }

        /// <summary>
        /// Initializes the pendent.  Once this method has been called 
        /// the contents of the axis property may no longer be changed,
        /// and the axes will be polling.
        /// </summary>
        void Initialize();
    


        /// <summary>
        /// An event fired whenever the "Enable Pendent" state changes.
        /// </summary>
        event EventHandler<ValueChangedEventArgs<bool>> EnableChanged;
    }
}
