/*
 * Answers synchronously, as a bool, whether a username is available.
 */
namespace Wellelor.Pelleria.Model
{
    public interface IUsernameCheckerModel
    {
        bool IsUsernameAvailable(string username);
    }
}
