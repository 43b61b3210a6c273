using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Text;

namespace Ellalin.Metrology.Motion.Interfaces
{
    /// <summary>
    /// Defines the pendant enable exception.
    /// </summary>
    [Serializable]
    public class PendentEnableException : MotionException
    {
        /// <summary>
        /// Every constructor sets this, so Axes never returns null.
        /// </summary>
        private readonly PendentAxisCollection axes;
        private readonly bool enable;

        /// <summary>
        /// Initializes the PendantEnableException.
        /// </summary>
        public PendentEnableException()
            : base(MotionResources.GetString("Ellalin.Metrology.Motion.Interfaces.Strings", "Motion.AxesAreMoving"))
        {
            axes = new PendentAxisCollection();
        }

        /// <summary>
        /// Initializes the PendantEnableException.
        /// </summary>
        /// <param name="message">The exception message.</param>
        public PendentEnableException(string message)
            : base(message)
        {
            axes = new PendentAxisCollection();
        }

        /// <summary>
        /// Initializes the PendantEnableException.
        /// </summary>
        /// <param name="message">The exception message.</param>
        /// <param name="innerException">An inner exception message.</param>
        public PendentEnableException(string message, Exception innerException)
            : base(message, innerException)
        {
            axes = new PendentAxisCollection();
        }

        /// <summary>
        /// Initializes the PendantEnableException.
        /// </summary>
        /// <param name="enable">A value indicating if the axes are to be disabled or enabled.</param>
        /// <param name="axes">The axes that caused the problem.</param>
        public PendentEnableException(bool enable, PendentAxisCollection axes)
            : base(MotionResources.GetString("Ellalin.Metrology.Motion.Interfaces.Strings", "Motion.AxesAreMoving"))
        {
            // This is the only constructor that records Enable; the others leave it false.
            if (axes == null)
            {
                throw new ArgumentNullException("axes");
            }
            this.axes = axes;
            this.enable = enable;
        }

        /// <summary>
        /// Initializes the PendantEnableException.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        protected PendentEnableException(
            SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        {
            if (info == null)
            {
                throw new ArgumentNullException("info");
            }
            // Only Enable crosses serialization. Axes comes back as an empty collection, so
            // ToString after a remote hop lists no axes.
            enable = info.GetBoolean("Enable");
            // axis collection is not serializable. We may need to reconstruct them from the remote instance.
            axes = new PendentAxisCollection();
        }

        /// <summary>
        /// Gets a value indicating if the axes are to be enabled or disabled.
        /// </summary>
        public bool Enable
        {
            get { return enable; }
        }

        /// <summary>
        /// Gets the collection of axes not able to be enabled or disabled.
        /// </summary>
        public PendentAxisCollection Axes
        {
            get { return axes; }
        }

        /// <summary>
        /// Return a string describing the exception status.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            // The prefix is built in English, not taken from the resource files, unlike the
            // exception message.
            builder.AppendFormat("Failed to {0} joysticks: ", enable ? "enable" : "disable");

            // first suppresses the separator before the first entry. With two axes this gives "a,
            // b"; with none, only the prefix.
            bool first = true;
            foreach (IPendentAxis axis in axes)
            {
                if (!first)
                {
                    builder.Append(", ");
                }

                // Each axis must have a non-null MotionAxis, or formatting throws.
                builder.AppendFormat("{0} axis ({1} joystick)", axis.MotionAxis.Label, axis.Label);
                first = false;
            }

            return builder.ToString();
        }

        /// <summary>
        /// Gets the object data.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter), SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // A null info is passed on to the base, which decides how to reject it.
            if (info != null)
            {
                info.AddValue("Enable", enable);
            }

            base.GetObjectData(info, context);
        }
    }
}
