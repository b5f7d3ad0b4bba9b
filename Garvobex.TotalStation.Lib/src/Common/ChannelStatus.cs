/*
 * Holds a radio channel's number and mode and turns both into display text. Number starts at
 * -1000, which NumberString shows as "-", and ChannelModeText maps each mode to a label.
 */
using Garvobex.TotalStation.Lib.GeoCom;

namespace Garvobex.TotalStation.Lib.Common
{
    public class ChannelStatus
    {
        public ChannelStatus()
        {
            // -1000 marks an unset number and must match the test in NumberString, or an unset
            // channel prints "-1000". Mode keeps its default of 0, which is Remote.
            Number = -1000;
        }

        public int Number { get; set; }

        public CSV_CHANNELMODE Mode { get; set; }

        public string NumberString
        {
            get
            {
                if (Number == -1000)
                {
                    return "-";
                }
                else
                {
                    return Number.ToString();
                }
            }
        }

        public string ChannelModeText
        {
            get
            {
                switch (Mode)
                {
                    case CSV_CHANNELMODE.Remote:
                        {
                            return "Remote";
                        }
                    case CSV_CHANNELMODE.Base:
                        {
                            return "Base";
                        }
                    case CSV_CHANNELMODE.FailedToCheck:
                        {
                            return "Unknown";
                        }
                    case CSV_CHANNELMODE.NotImplemented:
                        {
                            return "Not implemented";
                        }
                    default:
                        {
                            // Reached only by a mode cast from an integer that no member names,
                            // e.g. (CSV_CHANNELMODE)5; the aliases MD_NA and MD_NONE share listed
                            // values and never land here.
                            throw new System.ApplicationException("Invalid channel mode.");
                        }
                }
            }
        }
    }
}
