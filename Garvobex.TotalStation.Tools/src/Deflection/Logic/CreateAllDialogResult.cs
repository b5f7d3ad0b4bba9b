/*
 * Carries a dialog's outcome as a success flag, a maximum value and a measure count.
 */
namespace Garvobex.TotalStation.Tools.Deflection.Logic
{
    public class CreateAllDialogResult
    {
        public bool Success { get; set; }

        public double MaximumValue { get; set; }

        public int NumberOfMeasures { get; set; }
    }
}
