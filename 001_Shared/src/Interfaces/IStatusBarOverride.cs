/*
 * Declares setting a color from a hex string; checking the string's format is left to
 * implementers.
 */
namespace Shared.Interfaces
{
    public interface IStatusBarOverride
    {
        void SetColor(string hexColor);
    }
}
