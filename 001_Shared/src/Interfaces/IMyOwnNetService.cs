/*
 * Declares one method that supplies an HttpClientHandler and leaves its configuration to
 * implementers.
 */
using System.Net.Http;

namespace Shared.Interfaces
{
    public interface IMyOwnNetService
    {
        HttpClientHandler GetHttpClientHandler();
    }
}
