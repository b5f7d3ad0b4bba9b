/*
 * Infers the build environment from where the executing assembly sits on disk. A lowercased copy
 * of its folder path is searched for x86 debug or release output folders under bin or output.
 * IsDebug also requires the calling assembly's DebuggableAttribute to have JIT tracking enabled.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace Garvobex.TotalStation.Lib.Common
{
    public class AcEnvironment
    {
        public static string AssemblyDirectory => System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

        public static bool IsDeveloperMachine
        {
            get
            {
                // The fragments are lowercase because the path is lowercased before matching; for
                // example C:\Src\Bin\x86\Debug becomes c:\src\bin\x86\debug and matches.
                return (AssemblyDirectoryContainsAny(new List<string>() { "bin\\x86\\debug", "bin\\x86\\release", "output\\x86\\debug", "output\\x86\\release" }));
            }
        }
        
        static bool AssemblyDirectoryContainsAny(IEnumerable<string> substrings)
        {
            return substrings.Any(AssemblyDirectoryContains);
        }

        static bool AssemblyDirectoryContains(string substring)
        {
            return AssemblyDirectory.ToLower().Contains(substring);
        }

        public static bool IsDebug
        {
            get
            {
                return (AssemblyDirectoryContains("bin\\x86\\debug") || AssemblyDirectoryContains("output\\x86\\debug")) &&
                       IsAssemblyDebugBuild(Assembly.GetCallingAssembly());
            }
        }

        static bool IsAssemblyDebugBuild(System.Reflection.Assembly assembly)
        {
            DebuggableAttribute attribute = assembly.GetCustomAttributes(false).OfType<DebuggableAttribute>().FirstOrDefault();
            // An assembly without the attribute counts as not a debug build.
            if (attribute == null) return false;

            return attribute.IsJITTrackingEnabled;
        }
    }
}
