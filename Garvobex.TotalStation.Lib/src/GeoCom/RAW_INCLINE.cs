/*
 * Raw incline reading with a BOOLE validity flag.
 */
namespace Garvobex.TotalStation.Lib.GeoCom
{
    public struct RAW_INCLINE
    {
        public BOOLE InclineValid;
        public double InclineHz;
        public TMC_INCLINE Incline;
    }
}
