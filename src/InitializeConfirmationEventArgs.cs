using System;

namespace Ellalin.Metrology.Motion.Interfaces
{
    /// <summary>
    /// Event argument to get specific initialization procedure input from event handler
    /// </summary>
    public class InitializeConfirmationEventArgs : EventArgs
    {
        private readonly InitializeErrorCategory category;
        private InitializeErrorResponse response;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="category">the category of error</param>
        public InitializeConfirmationEventArgs(InitializeErrorCategory category)
        {
            // The category is fixed at construction; only Response is writable by handlers.
            this.category = category;
        }

        /// <summary>
        /// Gets the category of error
        /// </summary>
        public InitializeErrorCategory Category
        {
            get { return this.category; }
        }

        /// <summary>
        /// Sets what to do in the initialization procedure
        /// </summary>
        public InitializeErrorResponse Response
        {
            get { return this.response; }
            // Left at the enum default unless a handler sets it, so the raiser sees that value
            // when nobody answers.
            set { this.response = value; }
        }
    }
}
