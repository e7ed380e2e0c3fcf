/*
 * A single command that checks the app's status and returns nothing.
 */
namespace Wellelor.Pelleria.Model
{
    public interface ICheckAppStatusModel
    {
        void CheckStatus();
    }
}
