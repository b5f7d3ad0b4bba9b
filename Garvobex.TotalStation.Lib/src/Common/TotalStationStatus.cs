/*
 * Collects the instrument's identity, versions, temperature, radio channel, license, battery and
 * device configuration, and writes them as a localized plain-text report. GenerateTextReport reads
 * every property and dereferences FirmwareVersion, GeoComVersion, Channel, Battery and
 * DeviceConfiguration, so all must be set before it is called. Labels come from the resource
 * strings, and each value follows a colon after its label is padded to 40 characters.
 */
using System;
using System.Text;
using System.IO;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Lib.GeoCom;
using GC = Garvobex.TotalStation.Lib.GeoCom;
using Properties = Garvobex.TotalStation.Lib.Properties;

namespace Garvobex.TotalStation.Lib.Common
{
    public class TotalStationStatus
    {
        public GC.TotalStation.CheckPowerResult Battery { get; set; }
        public string InstrumentName { get; set; }
        public int InstrumentNumber { get; set; }
        public GC.TotalStation.FirmwareVersion FirmwareVersion { get; set; }
        public GC.TotalStation.FirmwareVersion GeoComVersion { get; set; }
        public ChannelStatus Channel { get; set; }
        public DeviceConfiguration DeviceConfiguration { get; set; }
        public bool HasGeoComRoboticLicense { get; set; }
        public double InternalTemperature { get; set; }

        public void GenerateTextReport(string filePath, string applicationInformation)
        {
            StringBuilder textToSave = new StringBuilder();

            textToSave.AppendLine(Properties.Resources.STATUS_REPORT + ", " + Properties.Resources.TOTAL_STATION);
            textToSave.AppendLine();

            // DateTime.Now stamps the local time of writing, formatted by the current culture.
            textToSave.AppendFormat(Properties.Resources.DATE + ": {0}", DateTime.Now);
            textToSave.AppendLine();
            textToSave.AppendLine();

            // PadRight(40) lines the values up in one column; a label longer than 40 characters is
            // kept whole and pushes its value to the right.
            textToSave.AppendFormat(Properties.Resources.INSTRUMENT_NAME.PadRight(40, ' ') + ":{0}", InstrumentName);
            textToSave.AppendLine();
            textToSave.AppendFormat(Properties.Resources.SERIAL_NUMBER.PadRight(40, ' ') + ":{0}", InstrumentNumber.ToString());
            textToSave.AppendLine();
            textToSave.AppendFormat(Properties.Resources.SOFTWARE_VERSION.PadRight(40, ' ') + ":{0}", FirmwareVersion.VersionText);
            textToSave.AppendLine();
            textToSave.AppendFormat(Properties.Resources.GEOCOM_VERSION.PadRight(40, ' ') + ":{0}", GeoComVersion.VersionText);
            textToSave.AppendLine();
            // One decimal with at least one integer digit: 23.46 prints "23.5° C" and 0.04 prints
            // "0.0° C".
            textToSave.AppendFormat(Properties.Resources.INTERNAL_TEMPERATURE.PadRight(40, ' ') + ":{0}", (InternalTemperature.ToString("#0.0") + "° C"));
            textToSave.AppendLine();
            textToSave.AppendLine();

            textToSave.AppendFormat(Properties.Resources.CHANNEL_NUMBER.PadRight(40, ' ') + ":{0}", Channel.NumberString);
            textToSave.AppendLine();
            // ChannelModeText throws ApplicationException for a mode that no member names, which
            // ends the report before any file is written.
            textToSave.AppendFormat(Properties.Resources.CHANNEL_MODE.PadRight(40, ' ') + ":{0}", Channel.ChannelModeText);
            textToSave.AppendLine();

            textToSave.AppendLine();

            textToSave.AppendFormat(Properties.Resources.GEOCOM_ROBOTIC_LICENSE.PadRight(40, ' ') + ":{0}", (HasGeoComRoboticLicense ? Properties.Resources.YES : Properties.Resources.NO));
            textToSave.AppendLine();
            textToSave.AppendLine();

            textToSave.AppendFormat(Properties.Resources.BATTERY_STATUS.PadRight(40, ' ') + ":{0}%", Battery.Capacity.ToString());
            textToSave.AppendLine();
            textToSave.AppendLine();

            textToSave.AppendFormat(Properties.Resources.INSTRUMENT_CLASS.PadRight(40, ' ') + ":{0}", DeviceConfiguration.DeviceClass.Description);
            textToSave.AppendLine();

            // Device lines pad the description but add no colon, unlike the lines above.
            foreach (var deviceType in DeviceConfiguration.DeviceTypes)
            {
                string available = deviceType.Available ? Properties.Resources.YES : Properties.Resources.NO;
                textToSave.AppendFormat(deviceType.Description.PadRight(40, ' ') + "{0}", available);
                textToSave.AppendLine();
            }

            textToSave.AppendLine();
            textToSave.AppendLine();
            textToSave.AppendLine(applicationInformation);
            
            // false overwrites any existing file; Encoding.Default is the platform's default
            // encoding, not necessarily UTF-8.
            StreamWriter outFile = new StreamWriter(filePath, false, System.Text.Encoding.Default);
            outFile.Write(textToSave.ToString());
            outFile.Close();
        }
    }
}
