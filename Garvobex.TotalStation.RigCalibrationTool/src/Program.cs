/*
 * Starts the rig calibration tool by passing ApplicationStarter its application type, built from
 * entry assembly attributes, and the command-line arguments.
 */
using Atlas.Common.Utils.Attributes;
using Garvobex.TotalStation.Tools.ApplicationTypes;
using Garvobex.TotalStation.Tools.Common;
using System;

namespace Garvobex.TotalStation.RigCalibrationTool
{
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            ApplicationStarter.StartApplication(new RigCalibrationApplicationType(new EntryAssemblyAttributeReader()), args);
        }
    }
}
