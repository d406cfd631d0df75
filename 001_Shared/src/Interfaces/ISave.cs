using System.IO;
using System.Threading.Tasks;

namespace Shared.Interfaces
{
    /// <summary>
    /// Platform contract for saving a generated PDF on the device.
    /// </summary>
    public interface ISave
    {
        Task SavePdf(MemoryStream stream);
    }
}
