// Stand-in for the status codes of the Sentinel hardware key driver.
namespace Sentinel
{
    public enum SentinelStatus
    {
        Success,
        UnitNotFound
    }
}
