/*
 * Builds absolute paths under the assembly's directory and recomputes them on each access: the
 * manual in Manuals, named per application type, and ReportTemplates/ReportTemplate.dot.
 */
using Atlas.Common.Utils;
using System.IO;

namespace Garvobex.TotalStation.Tools.Common
{
    public static class PathSingleton
    {
        public static string ManualFileName
        {
            get
            {
                var fileName = Path.Combine(AcEnvironment.AssemblyDirectory, "Manuals", ApplicationTypeSingleton.Instance.ManualFileName);
                return fileName;
            }
        }

        public static string ReportTemplate
        {
            get
            {
                return Path.Combine(AcEnvironment.AssemblyDirectory, "ReportTemplates", "ReportTemplate.dot");
            }
        }
    }
}
