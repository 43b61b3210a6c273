using System;

namespace Ellalin.Metrology.Motion.Interfaces
{
    /// <summary>
    /// Event arguments for a move to home
    /// </summary>
    public class MovingToHomeEventArgs : EventArgs
    {
        #region Fields
        /// <summary>
        /// Defaults to false, so the move to home goes ahead unless a handler sets it.
        /// </summary>
        private bool cancel;
        /// <summary>
        /// Null unless a handler or the sender sets it.
        /// </summary>
        private Exception exception;
        #endregion

        #region constructor
        /// <summary>
        /// constructor
        /// </summary>
        public MovingToHomeEventArgs()
        {
            // no op
        }
        #endregion

        #region properties
        /// <summary>
        /// Gets or sets whether the move to home is cancelled
        /// </summary>
        public bool Cancel
        {
            get { return this.cancel; }
            set { this.cancel = value; }
        }

        /// <summary>
        /// Gets or sets the exception related to the move to home
        /// </summary>
        public Exception Exception
        {
            get { return this.exception; }
            set { this.exception = value; }
        }
        #endregion
    }
}
