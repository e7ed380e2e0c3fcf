/*
 * A badge whose count can only be written, not read back.
 */
namespace Wellelor.Pelleria.View.Api.Shared
{
    public interface IBadge
    {
        int Count { set; }
    }
}
