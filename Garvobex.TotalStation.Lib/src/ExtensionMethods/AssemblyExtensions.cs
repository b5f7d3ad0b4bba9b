using System;
using System.Reflection;
using System.Windows.Forms;
using Atlas.Common.Logic;

namespace Garvobex.TotalStation.Lib.ExtensionMethods
{
    public static class AssemblyExtensions
    {
        public static string GetAssemblyVersion(this Assembly assembly)
        {
            Version version = assembly.GetName().Version;

            return $"v{version.ToString(4)}";
        }
    }
}
