/*
 * Appends a checksum to a file through a native library call, working on a temporary copy so that
 * the original is overwritten only after the call reports success.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using System.Windows;

namespace Garvobex.TotalStation.Lib.Common
{
    public class DatabaseChecksumGenerator : IDatabaseChecksumGenerator
    {
        [DllImport("wrapper.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int CreateCheckSum(string fileName);

        public void AppendChecksumToFile(string filePath)
        {
            AppendChecksumToFileInner(filePath);
        }

        static void AppendChecksumToFileInner(string filePath)
        {
            string tempFilePath = Path.GetTempFileName();

            File.Copy(filePath, tempFilePath, overwrite: true);
            int result = CreateCheckSum(tempFilePath);

            // Return code 0 means success; 1 and 2 map to specific messages and any other value to
            // an unknown error, all raised before the original file is touched.
            if (result == 1)
                throw new ApplicationException("Invalid parameter in " + Path.GetFileName(filePath));
            
            if (result == 2)
                throw new ApplicationException("Error in library.");
            
            if (result != 0)
                throw new ApplicationException("Unknown error.");
            
            File.Copy(tempFilePath, filePath, overwrite: true);
            File.Delete(tempFilePath);
        }
    }
}
