/*
 * Contract for writing content with a FileHeader to a file at a path.
 */
namespace Garvobex.TotalStation.Lib.Common
{
    public interface IDatabaseFileCreator
    {
        void CreateFile(string filePath, string content, FileHeader fileHeader);
    }
}
