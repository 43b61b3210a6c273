using System;

namespace Ellalin.Metrology.Motion.Interfaces
{
	///<summary>
	///The specified axis has not been homed.
	///</summary>
	[Serializable]
	public class MotionAxisNotHomedException : MotionException
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="MotionAxisNotHomedException"/> class. 
		/// </summary>
        public MotionAxisNotHomedException() : base(MotionResources.GetString("Ellalin.Metrology.Motion.Interfaces.Strings", "Motion.AxisNotHomed")) {}

		/// <summary>
		/// Initializes a new instance of the <see cref="MotionAxisNotHomedException"/> class. 
		/// </summary>
		/// <param name="message"> exception message</param>
		public MotionAxisNotHomedException(string message) : base( message) {}

		/// <summary>
		/// Initializes a new instance of the <see cref="MotionAxisNotHomedException"/> class. 
		/// </summary>
		/// <param name="message">exception message</param>
		/// <param name="inner">exception object</param>
		public MotionAxisNotHomedException(string message, Exception inner) : base(message, inner) {}

		/// <summary>
		/// Initializes a new instance of the <see cref="MotionAxisNotHomedException"/> class. 
		/// </summary>
		/// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"></see> that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext"></see> that contains contextual information about the source or destination.</param>
		protected MotionAxisNotHomedException(
			System.Runtime.Serialization.SerializationInfo info,
			System.Runtime.Serialization.StreamingContext context) : base( info, context ) {}
	}
}
