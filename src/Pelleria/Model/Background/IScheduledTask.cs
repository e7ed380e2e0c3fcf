/*
 * One-shot task returned by ITasks.Schedule; Finished lets a caller check whether it has
 * completed.
 */
namespace Wellelor.Pelleria.Model.Background
{
    public interface IScheduledTask : ITask
    {
        bool Finished { get; }
    }
}
