using System;

namespace Ellalin.Metrology.Motion.Interfaces
{
    /// <summary>
    /// A IController to work with an IMotion object.
    /// </summary>
    /// <remarks>
    /// The IController is an implementation class of the lowest level hardware interface to work with 
    /// and IMotion object.  The IMotion object does not merely represent how the implementing
    /// hardware moves, nor does the IMotionController represent the actual low level control of the
    /// IMotion object.  IMotion is an object of the actual stage or stages used in an implementation as
    /// viewed by the system using that stage.  This interface is to connect to and initialize the 
    /// IMotion object, and to send and retrieve the commands and status to and from the IMotion object 
    /// that may require special stage-specific details.
    /// </remarks>
    public interface IController : IDisposable
    {
        /// <summary>
        /// Returns the list of axes.
        /// </summary>
        AxisCollection Axes { get; }

        /// <summary>
        /// Indicates if the IController has been succesffuly initialized.
        /// </summary>
        bool IsInitialized { get; }

        /// <summary>
        /// Gets or sets the IPendent for use with any IMotion generated.
        /// </summary>
        IPendent Pendent { get; set; }

        /// <summary>
        /// Returns the label of the currently configured configuration.
        /// </summary>
        string ConfigName { get; }

        /// <summary>
        /// Set up all the motions and axes that will be used by this controller
        /// </summary>
        /// <param name="name">configuration name</param>
        /// <param name="majorVersion">file major version</param>
        /// <param name="minorVersion">file minor version</param>
        void SetConfiguration(string name, short majorVersion, short minorVersion);
        
        /// <summary>
        /// Connects to hardware and initializes devices.
        /// </summary>
        void Initialize();

        /// <summary>
        /// Returns an empty IMotion. Use InitializeMotionObject to initialize this object
        /// </summary>
        IMotion GetMotion();

        /// <summary>
        /// Returns the specified IMotion from the IController.
        /// </summary>
        /// <param name="name">name of the IMotion</param>
        /// <returns>A IMotion requested by client.</returns>
        IMotion GetMotion(string name);

        /// <summary>
        /// Immediately stops all of the axis in the controller.
        /// </summary>
        void Halt();

        /// <summary>
        /// Fired when a fault occurs.
        /// </summary>
        event EventHandler<FaultEventArgs> Fault;
        
        /// <summary>
        /// Fired when a fault is cleared.
        /// </summary>
        event EventHandler<FaultEventArgs> FaultCleared;
        
        /// <summary>
        /// hooks to a confirmation event.  The process confirmating dialog runs asynch-wise so this 
        /// class must guard against multiple subscribers, and code treatment.
        /// </summary>
        event EventHandler<InitializeConfirmationEventArgs> InitializeConfirmation;
    }
}
