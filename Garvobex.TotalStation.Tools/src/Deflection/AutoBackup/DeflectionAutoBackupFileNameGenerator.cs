using System;
using System.IO;
using Atlas.Common.Utils;
using Garvobex.TotalStation.Tools.Deflection.Model;

namespace Garvobex.TotalStation.Tools.Deflection.AutoBackup
{
    /// <summary>
    /// Class for generating file path for the automatic backup
    /// </summary>
    public class DeflectionAutoBackupFileNameGenerator
    {
        /// <summary>
        /// Get the complete file name with path for the backup file. 
        /// The path and file will result in "&lt;path&gt;/RigNumber_yyyy-MM-ddTHH_mm_ss.rctdab".
        /// If a file with the same date and rig number and time already exist "_counter_" will be added to the end of the file name for uniqness.
        /// If the filename is already generated it will be returned
        /// </summary>
        /// <param name="path">The path to the file</param>
        /// <param name="measureData"></param>
        /// <returns>The generated path</returns>
        public string GetFileName(string path, MeasureData measureData)
        {
            var measureInfo = measureData.MeasureInfo;
            // The name is generated only once per measurement and cached on MeasureInfo, so later
            // saves of the same measurement overwrite one file instead of creating new ones.
            if (measureInfo.AutoBackupFileName.IsNullOrEmpty())
            {
                var fileName = GenerateFileName(path, measureInfo);
                // The cached value is the full path; GenerateFileName returns only the file name.
                measureInfo.AutoBackupFileName = System.IO.Path.Combine(path, fileName);
            }

            return measureInfo.AutoBackupFileName;
        }

        private string GenerateFileName(string path, MeasureInfo measureInfo)
        {
            var stringContentHandler = new StringContentHandler();
            var fileNameWithoutExtension = stringContentHandler.ReplaceInvalidCharacters(measureInfo.RigNumber, '_') + "_" +
                                           measureInfo.Date.ToString("yyyy-MM-ddTHH_mm_ss");
            // Spaces are replaced after the invalid-character pass, e.g. rig "A 7" gives "A_7_"
            // followed by the date.
            fileNameWithoutExtension = fileNameWithoutExtension.Replace(" ", "_");

            return GetUniqueFileName(path, fileNameWithoutExtension, DeflectionAutoBackupSettings.FileExtensionWithDot);
        }

        /// <summary>
        /// Return an uniqe filename for a file with the path, name and extension.
        /// The filename will result in "&lt;path&gt;/filenameWithOutExtension.extension".
        /// If a file with the same name exist "_counter_" will be added to the end of the file name for it to be unique.
        /// </summary>
        /// <param name="path">The path to the file</param>
        /// <param name="fileNameWithoutExtension">The filename without extension</param>
        /// <param name="extension">The extension to append after the filename</param>
        /// <returns></returns>
        public static string GetUniqueFileName(string path, string fileNameWithoutExtension, string extension)
        {
            var counter = 0;
            var outFileName = fileNameWithoutExtension + extension;
            while (counter < 100)
            {

                if (File.Exists(Path.Combine(path, outFileName)))
                {
                    // Names are tried in order: "name.rctdab", "name_0_.rctdab", "name_1_.rctdab",
                    // and so on.
                    outFileName = fileNameWithoutExtension + "_" + counter + "_" + extension;
                    counter++;
                }
                else
                {
                    return outFileName;
                }
            }

            // Reached after 100 names are taken: the plain name and suffixes _0_ through _98_.
            throw new ApplicationException("Unable to generate filename");

        }
    }
}
