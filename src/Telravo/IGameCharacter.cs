/*
 * An empty marker interface: its implementers need provide no member.
 */
namespace Telravo
{
    public interface IGameCharacter
    {
    }
}
