/*
 * Saves MeasureData objects to disk with BinaryFormatter and reads them back, opening every file
 * through an injected IFileGateway. SaveBackup makes sure the backup folder exists, asks a name
 * generator for a file path in it, and writes there. LoadBackup reads a file and then records that
 * path in the loaded data's MeasureInfo. Reading routes every type name in the stream through a
 * nested binder that limits which types may be created.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Atlas.Common.AcMath;
using Atlas.Common.Io;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.Common.ErrorHandling;
using Garvobex.TotalStation.Tools.Deflection.Model;

namespace Garvobex.TotalStation.Tools.Deflection.AutoBackup
{
    public class DeflectionMeasureDataAutoBackup
    {
        private readonly IFileGateway _fileGateway;

        /// <summary>
        /// Chains to the gateway constructor with a file gateway that logs errors.
        /// </summary>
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
            
            // Does nothing if the folder already exists; it runs before the generator so the name
            // is chosen in an existing folder.
            Directory.CreateDirectory(autoBackupFolderPath);
            
            string fileName = generator.GetFileName(autoBackupFolderPath, measureData);
            WriteToDisc(fileName, measureData);
        }

        public MeasureData LoadBackup(string path)
        {
            MeasureData measureData = ReadFromDisc(path);
            // Stamps the loaded data with the file it came from, overwriting whatever path was
            // stored inside it.
            measureData.MeasureInfo.AutoBackupFileName = path;
            return measureData;
        }
        public void WriteToDisc(string fileName, MeasureData measureData)
        {
            // FileMode.Create truncates an existing file of the same name; FileShare.Read lets
            // other readers open it during the write.
            Stream stream = _fileGateway.OpenFile(fileName, FileMode.Create, FileAccess.Write, FileShare.Read);
            BinaryFormatter bFormatter = new BinaryFormatter();
            bFormatter.Serialize(stream, measureData);
            stream.Close();
        }

        public MeasureData ReadFromDisc(string fileName)
        {
            Stream stream = _fileGateway.OpenFile(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            BinaryFormatter bFormatter = new BinaryFormatter { Binder = new MeasureDataBinder() };
            MeasureData measureData = (MeasureData)bFormatter.Deserialize(stream);

            stream.Close();

            return measureData;
        }

        /// <summary>
        /// Binds only the types a saved MeasureData holds: the deflection model, the measured
        /// angles and positions, lists and arrays of them, and system values. Any other type
        /// refuses the file.
        /// </summary>
        private sealed class MeasureDataBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // With throwOnError set, an unresolvable name throws here instead of returning
                // null.
                Type type = Type.GetType(typeName + ", " + assemblyName, true);
                if (!IsMeasureDataType(type))
                    throw new SerializationException("A deflection backup cannot hold " + type.FullName + ".");
                return type;
            }

            private static bool IsMeasureDataType(Type type)
            {
                // Arrays are judged by element type, so AcPoint[] passes because AcPoint does.
                if (type.IsArray)
                    return IsMeasureDataType(type.GetElementType());
                if (type.IsGenericType)
                    return type.GetGenericTypeDefinition() == typeof(List<>) && type.GetGenericArguments().All(IsMeasureDataType);
                // The last clause admits every type sharing both the assembly and the namespace of
                // MeasureData.
                return type.IsPrimitive || type == typeof(string) || type == typeof(DateTime) || type == typeof(MeasureAngleResult) || type == typeof(AcPoint)
                       || (type.Assembly == typeof(MeasureData).Assembly && type.Namespace == typeof(MeasureData).Namespace);
            }
        }
    }
}
