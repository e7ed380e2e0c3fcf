/*
 * An interface extending IPlayerModel without adding any members of its own.
 */
namespace Wellelor.Pelleria.Model.Game
{
    public interface IOpponentPlayerModel : IPlayerModel
    {
    }
}
