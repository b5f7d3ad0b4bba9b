/*
 * Writes measure data with a file header to the given path.
 */
using Garvobex.TotalStation.Lib.Common;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic
{
    public interface IFileExporter
    {
        void ExportToFile(string filePath, IMeasureData measureData, FileHeader fileHeader);
    }
}
