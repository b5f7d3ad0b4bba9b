/*
 * Hands the command-line arguments and a prisms calibration application type, built on an
 * entry-assembly attribute reader, to the shared application starter.
 */
using Atlas.Common.Utils.Attributes;
using Garvobex.TotalStation.Tools.ApplicationTypes;
using Garvobex.TotalStation.Tools.Common;
using System;

namespace Garvobex.TotalStation.PrimsCalibrationTool
{
    internal static class Program
    {
        /// <summary>
        /// The main thread runs in a single-threaded COM apartment.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            ApplicationStarter.StartApplication(new PrismsCalibrationApplicationType(new EntryAssemblyAttributeReader()), args);
        }
    }
}
