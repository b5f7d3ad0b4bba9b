using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Atlas.Common.Io;
using Garvobex.TotalStation.Tools.Common.ErrorHandling;
using Garvobex.TotalStation.Tools.Deflection.Model;

namespace Garvobex.TotalStation.Tools.Deflection.AutoBackup
{
    /// <summary>
    /// Backups use BinaryFormatter. Old files load only while MeasureData and its members keep a
    /// compatible serialized shape.
    /// </summary>
    public class DeflectionMeasureDataAutoBackup
    {
        private readonly IFileGateway _fileGateway;

        public DeflectionMeasureDataAutoBackup()
            : this(new FileGateway(new ErrorLoggerAdapter(new ErrorLogger())))
        {
        }

        public DeflectionMeasureDataAutoBackup(IFileGateway fileGateway)
        {
            _fileGateway = fileGateway;
        }

        public void SaveBackup(MeasureData measureData)
        {
            DeflectionAutoBackupFileNameGenerator generator = new DeflectionAutoBackupFileNameGenerator();
            string autoBackupFolderPath = DeflectionAutoBackupSettings.BackupPath;
            
            // CreateDirectory does nothing when the folder already exists, so the folder is
            // ensured before a file name is generated in it.
            Directory.CreateDirectory(autoBackupFolderPath);
            
            string fileName = generator.GetFileName(autoBackupFolderPath, measureData);
            WriteToDisc(fileName, measureData);
        }

        public MeasureData LoadBackup(string path)
        {
            MeasureData measureData = ReadFromDisc(path);
            // Overwrites any serialized value with the path the backup was actually loaded from.
            measureData.MeasureInfo.AutoBackupFileName = path;
            return measureData;
        }
        public void WriteToDisc(string fileName, MeasureData measureData)
        {
            // FileMode.Create truncates an existing file of the same name. FileShare.Read lets
            // others read the file while it is being written.
            Stream stream = _fileGateway.OpenFile(fileName, FileMode.Create, FileAccess.Write, FileShare.Read);
            BinaryFormatter bFormatter = new BinaryFormatter();
            bFormatter.Serialize(stream, measureData);
            stream.Close();
        }

        public MeasureData ReadFromDisc(string fileName)
        {
            Stream stream = _fileGateway.OpenFile(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            BinaryFormatter bFormatter = new BinaryFormatter();
            MeasureData measureData = (MeasureData)bFormatter.Deserialize(stream);

            stream.Close();

            return measureData;
        }
    }
}
