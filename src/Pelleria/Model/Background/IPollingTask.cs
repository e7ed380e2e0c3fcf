/*
 * Repeating task returned by ITasks.Poll; its Interval can be reassigned through the handle.
 */
namespace Wellelor.Pelleria.Model.Background
{
    public interface IPollingTask : ITask
    {
        int Interval { get; set; }
    }
}
