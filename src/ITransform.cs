/*
 * Converts positions and velocities between virtual and base coordinates in both directions;
 * velocity conversions also take the matching position.
 */
namespace Ellalin.Metrology.Motion.Interfaces {
    public interface ITransform {
        double[] VirtualPositionToBase(double[] virtualPosition);
        double[] BasePositionToVirtual(double[] basePosition);
        double[] VirtualVelocityToBase(double[] virtualPosition, double[] virtualVelocity);
        double[] BaseVelocityToVirtual(double[] basePosition, double[] baseVelocity);
    }
}
