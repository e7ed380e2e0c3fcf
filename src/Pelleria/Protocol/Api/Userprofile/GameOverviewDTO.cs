/*
 * Game summary type in the Userprofile namespace with no members of its own.
 */
namespace Wellelor.Pelleria.Protocol.Api.Userprofile
{
    public class GameOverviewDTO
    {
    }
}
