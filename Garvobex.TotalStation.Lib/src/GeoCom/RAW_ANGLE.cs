/*
 * Raw angle reading with a BOOLE validity flag, an accuracy value and a long AngleTime.
 */
namespace Garvobex.TotalStation.Lib.GeoCom
{
    public struct RAW_ANGLE
    {
        public BOOLE AngleValid;
        public double HzRaw;
        public double VRaw;
        public double AngleAccuracyRaw;
        public long AngleTime;
    }
}
