// Stands in for the maker's shared library Atlas.Common.
using System;
using System.IO;
using System.Reflection;

namespace Atlas.Common.Utils
{
    public static class AcEnvironment
    {
        /// <summary>
        /// The folder the application's binaries were started from.
        /// </summary>
        public static string AssemblyDirectory
        {
            get
            {
                var assembly = Assembly.GetEntryAssembly() ?? typeof(AcEnvironment).Assembly;
                return Path.GetDirectoryName(assembly.Location);
            }
        }
    }
}
