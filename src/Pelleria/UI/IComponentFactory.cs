/*
 * Creates UI pieces in code: images and text labels placed under a parent at x, y, z, mouse
 * events, and textures. A texture is built either from a byte array, optionally circular, or blank
 * at a given width and height.
 */
namespace Wellelor.Pelleria.UI
{
    public interface IComponentFactory
    {
        IImage CreateImage(IComponent parent, float x, float y, float z);
        ITextLabel CreateTextLabel(IComponent parent, float x, float y, float z, string label, int fontSize);

        IMouseEvent CreateMouseEvent();

        ITexture CreateTexture(byte[] content, bool circular = false);
        ITexture CreateTexture(int width, int height);
    }
}
