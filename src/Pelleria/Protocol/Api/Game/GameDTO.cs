/*
 * Game data type in the Game namespace, declaring no members of its own.
 */
namespace Wellelor.Pelleria.Protocol.Api.Game
{
    public class GameDTO
    {
    }
}
