/*
 * Holds an immutable name and version pair, both fixed at construction and never validated.
 */
using System;

namespace Garvobex.TotalStation.Lib.Common
{
    public class FileHeader
    {
        public FileHeader(string name, string version)
        {
            Name = name;
            Version = version;
        }

        public string Name { get; }
        public string Version { get; }
    }
}
