/*
 * An empty class that declares no fields, properties or methods.
 */
namespace Wellelor.Pelleria.UI
{
    public class MouseClick
    {
    }
}
