using Ellalin.Metrology.Instrument.Interfaces.Component;

namespace Ellalin.Metrology.Motion.Interfaces
{
    /// <summary>
    /// An interface for scaling of the parent coordinate system
    /// </summary>
    public interface ILayeredAxisCoordinateSystem : IAxisCoordinateSystem
    {
        /// <summary>
        /// Gets the underlying axis coordinate system
        /// </summary>
        IAxisCoordinateSystem BaseCoordinateSystem { get;  }
    }
}
