/*
 * A marker interface with no members, so implementing it requires nothing.
 */
namespace Telravo
{
    public interface ICoreTimeEvent
    {
    }
}
