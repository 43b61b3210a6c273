/*
 * Lists initialization error categories: none, EStop, or a clearable error.
 */
namespace Ellalin.Metrology.Motion.Interfaces {

    public enum InitializeErrorCategory {
        None,
        EStop,
        ClearableError
    }
}
