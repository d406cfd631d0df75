/*
 * Declares saving a named data stream; the location defaults to "temp" when omitted.
 */
using System.IO;

namespace Shared.Interfaces
{
    public interface IFileService
    {
        string SavePicture(string name, Stream data, string location = "temp");
    }
}
