namespace Garvobex.TotalStation.Lib.GeoCom
{
    /// <summary>
    /// Instrument class ids as the instrument reports them in its device configuration. The values
    /// are the ids themselves and must not be renumbered; ids of 600 and above belong to the newer
    /// families. UNKNOWN stands for any id not listed here.
    /// </summary>
    public enum TPS_DEVICE_CLASS
    {
        UNKNOWN = -1,
        TPS_CLASS_1100 = 0,
        TPS_CLASS_1700 = 1,
        TPS_CLASS_1800 = 2,
        TPS_CLASS_5000 = 3,
        TPS_CLASS_6000 = 4,
        TPS_CLASS_1500 = 5,
        TPS_CLASS_2003 = 6,
        TPS_CLASS_5005 = 7,
        TPS_CLASS_5100 = 8,
        TPS_CLASS_1102 = 100,
        TPS_CLASS_1103 = 101,
        TPS_CLASS_1105 = 102,
        TPS_CLASS_1101 = 103,
        TPS_CLASS_1202 = 200,
        TPS_CLASS_1203 = 201,
        TPS_CLASS_1205 = 202,
        TPS_CLASS_1201 = 203,
        TPS_CLASS_TDRA = 350,
        TPS_CLASS_TS01 = 500,
        TPS_CLASS_TS02 = 501,
        TPS_CLASS_TS03 = 502,
        TPS_CLASS_TS05 = 503,
        TPS_CLASS_TS06 = 504,
        TPS_CLASS_TS07 = 505,
        TPS_CLASS_TS10 = 506,
        TPS_CLASS_TS1X_1 = 600,
        TPS_CLASS_TS1X_2 = 601,
        TPS_CLASS_TS1X_3 = 602,
        TPS_CLASS_TS1X_4 = 603,
        TPS_CLASS_TS1X_5 = 604,
        TPS_CLASS_TX50_0_5 = 650,
        TPS_CLASS_TX50_1 = 651,
        TPS_CLASS_TS16 = 900,
        TPS_CLASS_TX60 = 910
    }
}
