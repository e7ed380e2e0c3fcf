/*
 * Base handle for background work; Cancel is the only operation shared by scheduled and polling
 * tasks.
 */
namespace Wellelor.Pelleria.Model.Background
{
    public interface ITask
    {
        void Cancel();
    }
}
