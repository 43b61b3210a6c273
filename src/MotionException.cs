using System;
using System.Security.Permissions;

namespace Ellalin.Metrology.Motion.Interfaces
{
    /// <summary>
    /// Defines a base class for any motion exceptions.
    /// </summary>
    [Serializable]
    public class MotionException : Exception
    {
        /// <summary>
        /// Initializes the MotionException.
        /// </summary>
        public MotionException()
            : base(MotionResources.GetString("Ellalin.Metrology.Motion.Interfaces.Strings", "Motion.DefaultMotionException"))
        {
        }

        /// <summary>
        /// Initializes the MotionException.
        /// </summary>
        /// <param name="message">The message.</param>
        public MotionException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes the MotionException.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="innerException">The inner exception.</param>
        public MotionException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes the MotionException.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        protected MotionException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
