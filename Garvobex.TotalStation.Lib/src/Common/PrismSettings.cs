/*
 * Describes how one prism is set up: its type and, for the user type, its constant in meters. The
 * constructor that takes a constant also selects the user type.
 */
using Garvobex.TotalStation.Lib.GeoCom;

namespace Garvobex.TotalStation.Lib.Common
{
    public class PrismSettings
    {
        public BAP_PRISMTYPE PrismType { get; set; }
        public double UserPrismConstantInMeter { get; set; }

        public PrismSettings()
        {
        }

        public PrismSettings(BAP_PRISMTYPE prismType)
        {
            PrismType = prismType;
        }

        public PrismSettings(double userPrismConstantInMeter)
        {
            UserPrismConstantInMeter = userPrismConstantInMeter;
            PrismType = BAP_PRISMTYPE.BAP_PRISM_USER;
        }

        public PrismSettings Copy()
        {
            // Makes a shallow memberwise copy of both properties.
            return (PrismSettings) MemberwiseClone();
        }
    }
}
