using System.Text;

namespace Ellalin.Metrology.Motion.Interfaces
{
    /// <summary>
    /// Software fault and error state of the axis
    /// </summary>
    public enum Fault
    {
        /// <summary>
        /// No entry
        /// </summary>
        None,
        /// <summary>
        /// Preliminary Positive limit switch (normally used)
        /// </summary>
        PreliminaryPositiveLimitSwitch,
        /// <summary>
        /// Positive limit switch (normally used)
        /// </summary>
        PositiveLimitSwitch,
        /// <summary>
        /// Move beyond software limit in the positive direction
        /// </summary>
        PositiveSoftwareLimit,
        /// <summary>
        /// Preliminary Negative limit switch (normally used)
        /// </summary>
        PreliminaryNegativeLimitSwitch,
        /// <summary>
        /// Negative limit switch (normally used)
        /// </summary>
        NegativeLimitSwitch,
        /// <summary>
        /// Move beyond software limit in the negative direction
        /// </summary>
        NegativeSoftwareLimit,
        /// <summary>
        /// Movement stopped by Z limit events (collapsed to single event)
        /// </summary>
        /// <remarks>This event is a collapsed event for all events that
        /// are related to movement stopped by the Z actuators going out
        /// of range (towards GENERAL_NEGATIVE_LIMIT, towards
        /// GENERAL_POSITIVE_LIMIT, obstacle sensing or proximity)</remarks>
        ZStopLimit,
        /// <summary>
        /// Home switch active (normally used)
        /// </summary>
        HomeSwitchActive,
        /// <summary>
        /// Encoder is not connected
        /// </summary>
        EncoderNotConnected,

        /// <summary>
        /// Encoder failed
        /// </summary>
        EncoderError,

        /// <summary>
        /// Encoder is not connected
        /// </summary>
        Encoder2NotConnected,

        /// <summary>
        /// Encoder failed
        /// </summary>
        Encoder2Error,

        /// <summary>
        /// Alarm on the amplifier
        /// </summary>
        DriveAlarm, 
        
        /// <summary>
        /// Position Warning
        /// </summary>
        PositionWarning,

        /// <summary>
        /// Position error (following error)
        /// </summary>
        PositionError,

        /// <summary>
        /// Velocity exceeded commanded velocity
        /// </summary>
        VelocityLimit,

        /// <summary>
        /// The acceleration exceeded the commanded acceleration
        /// </summary>
        AccelerationLimit,

        /// <summary>
        /// Current exceeded the commanded current
        /// </summary>
        CurrentLimit,

        /// <summary>
        /// A n input or output current error has been detected
        /// </summary>
        CurrentError,

        /// <summary>
        /// Input power is close to 125% of the continuous rating
        /// </summary>
        InputCurrentError,

        /// <summary>
        /// The internal power is close to 125% of the continuous rating
        /// </summary>
        InternalCurrentError,

        /// <summary>
        /// Output power is close to 125% of the continuous rating
        /// </summary>
        OutputCurrentError,

        /// <summary>
        /// The supply voltage has exceeded the commanded voltage
        /// </summary>
        VoltageLimit,

        /// <summary>
        /// Supply voltage outside specified limits
        /// </summary>
        VoltageError,

        /// <summary>
        /// The temperature has exceeded the commanded temperature
        /// </summary>
        TemperatureError,

        /// <summary>
        /// Hardware failure (internal to power supply device)
        /// </summary>
        DeviceHardwareError,

        /// <summary>
        /// Software failure (internal to power supply device)
        /// </summary>
        DeviceSoftwareError,

        /// <summary>
        /// Amplifier fault
        /// </summary>
        AmplifierError,

        /// <summary>
        /// Motor fault
        /// </summary>
        MotorError,
        /// <summary>
        /// Servo fault 
        /// </summary>
        ServoProcessAlarm,

        /// <summary>
        /// No translation module connected in (SSSI)
        /// </summary>
        HssiNotConnected,

        /// <summary>
        /// The emergency stop is currently pressed.
        /// </summary>
        EmergencyStop,

        /// <summary>
        /// The emergency stop has been latched.
        /// </summary>
        LatchedEmergencyStop,

        /// <summary>
        /// The embedded system detected a program fault.
        /// </summary>
        ProgramFault,

        /// <summary>
        /// Not enough memory for critical operations.
        /// </summary>
        MemoryFault,

        /// <summary>
        /// The embedded system is using more CPU time that is has been allowed.
        /// </summary>
        TimeOveruse,

        /// <summary>
        /// The software missed a hardware interrupt.
        /// </summary>
        MissedServoInterrupt,

        /// <summary>
        /// Communications or checksum error.
        /// </summary>
        IntegrityViolation,

        /// <summary>
        /// The user performed an objective crash with the pendant.
        /// </summary>
        ObjectiveCrash,

        /// <summary>
        /// The drives are disabled.
        /// </summary>
        DrivesDisabled,

        /// <summary>
        /// An unknown fault occurred.
        /// </summary>
        Unknown
    }
}
