using Garvobex.TotalStation.Licensing.ApplicationLicenses.RockeyLicense.AcRockey;

namespace Garvobex.TotalStation.Licensing.ApplicationLicenses.RockeyLicense.ZalvaVia
{
    /// <summary>
    /// Driver for the key attached to this computer, used by LocalRockeyApplicationLicense. Like
    /// AcRockey4nd it passes every command, including RY_SET_MODULE, straight to the local driver.
    /// </summary>
    public class ZalvaVia4nd : AcRockey4nd
    {
    }
}
