/*
 * Declares one parameterless getter that returns a base URL as a string.
 */
namespace Shared.Interfaces
{
    public interface IBaseUrl
    {
        string Get();
    }
}
