/*
 * Bit flags describing pendent buttons; the powers of two combine, so one button can carry several
 * types.
 */
using System;
namespace Ellalin.Metrology.Motion.Interfaces {
    [Flags]
    public enum PendentButtonTypes {
        None = 0,
        IsSticky = 1,
        AxisSelection = 1 << 1,
        SpeedSelection = 1 << 2,
        SpeedIncrement = 1 << 3,
        Halt = 1 << 4,
        SetSoftwareLimit = 1 << 5
    }
}
