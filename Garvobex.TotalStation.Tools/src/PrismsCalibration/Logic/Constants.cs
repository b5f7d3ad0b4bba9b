namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic
{
	/// <summary>
	/// These are const values, so callers compile them in and must be rebuilt after a change.
	/// </summary>
	public class Constants
	{
		/// <summary>
		/// Tolerance when comparing laser errors
		/// for not going to Done if laser is off
		/// measure at demo to try to avoid Failed too often.
		/// </summary>
		public const double ValidLaserErrorDemoMarginInDegrees = 0.5; // In degrees of measuring at demo
	}
}
