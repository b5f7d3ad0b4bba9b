/*
 * Shows EnterOffsetValueForm modally and returns its OffsetValue once it closes; the dialog result
 * is ignored, so every way of closing returns the form's value.
 */
using Garvobex.TotalStation.Tools.PrismsCalibration.Forms;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Boltec
{
    public class BoltecFormsInteraction : IBoltecFormsInteraction
    {
        public double GetOffsetInMillimeter()
        {
            var enterOffsetValueForm = new EnterOffsetValueForm();
            enterOffsetValueForm.ShowDialog();

            return enterOffsetValueForm.OffsetValue;
        }
    }
}
