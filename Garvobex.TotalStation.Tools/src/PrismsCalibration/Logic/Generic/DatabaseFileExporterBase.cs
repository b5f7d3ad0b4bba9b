/*
 * Template for exporters that write one text file: the subclass turns the measure data into the
 * database content string, and the injected file creator writes it to the chosen path together
 * with the header.
 */
using Garvobex.TotalStation.Lib.Common;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic
{
    public abstract class DatabaseFileExporterBase : IFileExporter
    {
        private readonly IDatabaseFileCreator _databaseFileCreator;

        protected abstract string GetDatabaseContent(IMeasureData measureData);

        protected DatabaseFileExporterBase(IDatabaseFileCreator databaseFileCreator)
        {
            _databaseFileCreator = databaseFileCreator;
        }

        public virtual void ExportToFile(string filePath, IMeasureData measureData, FileHeader fileHeader)
        {
            string databaseContent = GetDatabaseContent(measureData);
            _databaseFileCreator.CreateFile(filePath, databaseContent, fileHeader);
        }
    }
}
