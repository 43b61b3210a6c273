/*
 * Lists the axis kinds that IMotion.AxisTypes reports; Unknown comes first, so it is the default
 * value, zero.
 */
namespace Ellalin.Metrology.Motion.Interfaces
{
    /// <summary>
    /// Axis type
    /// </summary>
    public enum AxisType
    {
        Unknown,
        X,
        Y,
        Z,
        RX,
        RY,
        RZ
    }
}
