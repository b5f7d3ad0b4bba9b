/*
 * Builds the older machine-wide data folder paths of the rig, rig beta and prism tools. Each path
 * is recomputed on every read from CommonApplicationData, a fixed vendor folder, the tool name and
 * a version segment (2.0, or 2.1 for the beta).
 */
using System;
using System.IO;

namespace Garvobex.TotalStation.Tools.ApplicationTypes
{
    public class TotalStationAppFolders
    {
        public static string RigCalibrationTool
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Atlas Brabetra", "Rig Calibration Tool", "2.0"); }
        }

        public static string RigCalibrationToolBeta
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Atlas Brabetra", "Rig Calibration Tool Beta", "2.1"); }
        }

        public static string PrismCalibrationTool
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Atlas Brabetra", "Prism Calibration Tool", "2.0"); }
        }
    }
}
