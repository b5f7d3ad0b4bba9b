namespace Garvobex.TotalStation.Lib.GeoCom
{
    /// <summary>
    /// Flag set filled by CapabilitiesCollector.Collect. Every flag defaults to false, so a fresh
    /// instance reports no feature. The flags are independent, and no combination is checked for
    /// consistency.
    /// </summary>
    public class CapabilitiesResult
    {
        // Theodolite without built-in EDM	
        public bool HasTheodoliteWithoutBuiltInEdm { get; set; }
        // Motorized device	
        public bool IsMotorizedDevice { get; set; }
        // Automatic Target Recognition	
        public bool HasAutomaticTargetRecognition { get; set; }
        // Electronic Guide Light	
        public bool HasElectronicGuideLight { get; set; }
        // Diode laser	
        public bool HasDiodeLaser { get; set; }
        // Laser plumbed	
        public bool IsLaserPlumbed { get; set; }
        // Tachymeter (TCW1)	
        public bool HasTachymeterTcw1 { get; set; }
        // Tachymeter (TCW2)	
        public bool HasTachymeterTcw2 { get; set; }
        // Tachymeter (TCW3)	
        public bool HasTachymeterTcw3 { get; set; }
        // Tachymeter (TCW3 with red laser)	
        public bool HasTachymeterTcw3WithRedLaser { get; set; }
        // Autocollimation lamp (used only PMU)	
        public bool HasAutocollimationLamp { get; set; }
        // Laser pointer	
        public bool HasLaserPointer { get; set; }
        // Reflectorles EDM with extended range (Pinpoint R100, R300)	
        public bool HasReflectorlessEdmWithExtendedRange { get; set; }
        // Power Search
        public bool HasPowerSearch { get; set; }
    }
}
