using System;

namespace Ellalin.Metrology.Motion.Interfaces
{
	///<summary>
	///No axis is present.
	///</summary>
	[Serializable]
	public class MotionNoAxisException : MotionException
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="MotionNoAxisException"/> class. 
		/// </summary>
        public MotionNoAxisException() : base(MotionResources.GetString("Ellalin.Metrology.Motion.Interfaces.Strings", "Motion.NoAxisPresent")) {}

		/// <summary>
		/// Initializes a new instance of the <see cref="MotionNoAxisException"/> class. 
		/// </summary>
		/// <param name="message"> exception message</param>
		public MotionNoAxisException(string message) : base( message) {}

		/// <summary>
		/// Initializes a new instance of the <see cref="MotionNoAxisException"/> class. 
		/// </summary>
		/// <param name="message">exception message</param>
		/// <param name="inner">exception object</param>
		public MotionNoAxisException(string message, Exception inner) : base(message, inner) {}

		/// <summary>
		/// Initializes a new instance of the <see cref="MotionNoAxisException"/> class. 
		/// </summary>
		/// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"></see> that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext"></see> that contains contextual information about the source or destination.</param>
		protected MotionNoAxisException(
			System.Runtime.Serialization.SerializationInfo info,
			System.Runtime.Serialization.StreamingContext context) : base( info, context ) {}
	}
}
