/*
 * Lists responses to an initialization error: none, clear-or-continue, or ignore.
 */
namespace Ellalin.Metrology.Motion.Interfaces {
    public enum InitializeErrorResponse {
        None,
        ClearOrContinue,
        Ignore
    }
}
