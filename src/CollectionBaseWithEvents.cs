using System.Collections;

namespace Ellalin.Metrology.Common.Collections
{
	/// <summary>
	/// Base class for the untyped collections: derived classes validate and react to changes
	/// through the OnInsert, OnRemove, OnSet and OnValidate overrides of CollectionBase.
	/// </summary>
	public abstract class CollectionBaseWithEvents : CollectionBase
	{
	}
}
