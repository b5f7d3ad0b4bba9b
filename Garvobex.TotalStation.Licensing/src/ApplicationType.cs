/*
 * Numeric application ids. Undefined is -1, values 9 through 14 are unused, and two names alias
 * ServiceTools (8).
 */
namespace Garvobex.TotalStation.Licensing
{
  public enum ApplicationType
  {
    Undefined = -1,
    TunnelManager = 2,
    OreManagerLite = 3,
    RocManager = 4,
    TunnelManagerLite = 5,
    RcsTrainer = 6,
    GroutManager = 7,
    ServiceTools = 8,
    TotalStationServiceTool = ServiceTools,
    TotalStationTools = ServiceTools,
    Rcs3AccessControlManager = 0xF,
    CareForMining = 0x10,
    DiarotWize = 0x11,
    BppLight = 0x12,
    CBT = 0x13,
    AcProMaint = 0x14,
    SurfaceManager = 0x15
  }
}
