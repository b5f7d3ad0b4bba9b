/*
 * Reads an entire file as text for code written against IIo.
 */
using System.IO;

namespace Garvobex.TotalStation.Tools.Firmware.IO
{
    public class IoImplementation : IIo
    {
        public string ReadFile(string path)
        {
            return File.ReadAllText(path);
        }
    }
}
