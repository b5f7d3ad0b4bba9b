// Stand-in for the Sentinel hardware key driver (a locally attached key or a key server). It
// behaves as if no key is attached and no key server answers: every call reports UnitNotFound.
namespace Sentinel
{
    public class SentinelKey
    {
        /// <summary>
        /// Whether the unit found is served by a key server rather than attached locally.
        /// </summary>
        public bool IsNetworkUnit { get; private set; }

        public SentinelStatus FindFirstUnit()
        {
            return SentinelStatus.UnitNotFound;
        }

        /// <summary>
        /// Reads the two licence data words and the sublicence count stored for an application.
        /// </summary>
        public SentinelStatus ReadApplicationData(int applicationNumber, out ushort data1, out ushort data2, out ushort sublicenseAmount)
        {
            data1 = 0;
            data2 = 0;
            sublicenseAmount = 0;
            return SentinelStatus.UnitNotFound;
        }

        public void Release()
        {
        }
    }
}
