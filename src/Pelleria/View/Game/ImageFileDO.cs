/*
 * An empty class that declares no fields, properties or methods.
 */
namespace Wellelor.Pelleria.View.Game
{
    public class ImageFileDO
    {
    }
}
