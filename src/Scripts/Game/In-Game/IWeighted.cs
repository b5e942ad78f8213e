/*
 * Anything that exposes an integer weight through a read-only Weight property.
 */
namespace Telravo
{
    public interface IWeighted
    {
        int Weight { get; }
    }
}
