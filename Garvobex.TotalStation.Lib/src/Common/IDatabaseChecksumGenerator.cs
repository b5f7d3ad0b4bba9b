/*
 * Contract for appending a checksum to an existing file at a path.
 */
namespace Garvobex.TotalStation.Lib.Common
{
    public interface IDatabaseChecksumGenerator
    {
        void AppendChecksumToFile(string filePath);
    }
}
