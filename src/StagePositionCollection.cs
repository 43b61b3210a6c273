using Ellalin.Metrology.Common.Collections;

namespace Ellalin.Metrology.Motion.Interfaces
{
	/// <summary>
	/// Defines a collection of StagePositions.
	/// </summary>
	/// <remarks>This collection supports copy semantics.</remarks>
	public class StagePositionCollection : CollectionWithEvents<StagePosition>
	{
        /// <summary>
        /// Initializes the StagePositionCollection.
        /// </summary>
		public StagePositionCollection() : base(false,false) { }
	}
}
