using System;

namespace Ellalin.Metrology.Motion.Interfaces
{
    /// <summary>
    /// EventArgs for for StatusChanged.
    /// </summary>
    public class StatusChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="statusWord">The servo drive status.</param>
        [CLSCompliant(false)]
        public StatusChangedEventArgs(ushort statusWord)
        {
            // The status word is fixed at construction; the enabled flag is set separately
            // afterwards.
            this.statusWord = statusWord;
        }

        /// <summary>
        /// Indicates if the axis is enabled or disabled (by either software or hardware)
        /// </summary>
        /// <param name="operationEnabled">true if the axis is enabled</param>
        public void SetOperationEnabled(bool operationEnabled)
        {
            // OperationEnabled stays false until this is called, so the raiser must set it before
            // firing the event.
            this.enabled = operationEnabled;
        }

        private readonly ushort statusWord;
        private bool enabled;

        /// <summary>
        /// The servo drive status.
        /// </summary>
        [CLSCompliant(false)]
        public ushort StatusWord { get { return this.statusWord; } }

        /// <summary>
        /// Is the axis enabled
        /// </summary>
        public bool OperationEnabled { get { return this.enabled; } }
    }
}
