/*
 * Declares one parameterless capture method that returns its result as a byte array.
 */
namespace Shared.Interfaces
{
    public interface IScreenshotService
    {
        byte[] Capture();
    }
}
