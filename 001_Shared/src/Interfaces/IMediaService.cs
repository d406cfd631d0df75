/*
 * Declares two byte-array image resizes: one with float width and height, one with integer maximum
 * bounds.
 */
namespace Shared.Interfaces
{
    public interface IMediaService
    {
        byte[] ResizeImage(byte[] imageData, float width, float height);
        byte[] ResizeBitmapKeepAspect(byte[] imageData, int maxWidth, int maxHeight);
    }
}
