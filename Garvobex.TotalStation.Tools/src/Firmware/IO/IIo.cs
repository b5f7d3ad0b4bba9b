/*
 * File reading seam for the firmware code, returning a file's text from its path.
 */
namespace Garvobex.TotalStation.Tools.Firmware.IO
{
    public interface IIo
    {
        string ReadFile(string path);
    }
}
