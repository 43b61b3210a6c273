namespace Ellalin.Metrology.Motion.Interfaces
{
    /// <summary>
    /// Move mode for the axis
    /// </summary>
    public enum AxisMoveMode
    {
        /// <summary>
        /// Move relative to current position
        /// </summary>
        Relative,
        /// <summary>
        /// Move absolute to home position
        /// </summary>
        Absolute,
    }
}
