/*
 * Fills the laser measurement list with seven rows, indices 0 to 6, in order. Only row 6 is
 * created with true and a text value, which is the angle difference between wheel and laser.
 */
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using System.Globalization;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Scooptram.Laser
{
    public class ScooptramLaserListViewItemCreator : ListViewItemCreatorBase<ScooptramLaserMeasureData>
    {
        public ScooptramLaserListViewItemCreator(StateInfoCollection measureStateInfos, IMeasureData measureData)
            : base(measureStateInfos, measureData)
        {
        }

        protected override void OnCreateListViewItems()
        {
            CreateItem(0, false);
            CreateItem(1, false);
            CreateItem(2, false);
            CreateItem(3, false);
            CreateItem(4, false);
            CreateItem(5, false);
            CreateItem(6, true, GetFormattedAngleDifferenceBetweenWheelAndLaser());
        }

        private string GetFormattedAngleDifferenceBetweenWheelAndLaser()
        {
            // The difference is read only when the state is Finished. Every other state leaves row
            // 6 blank.
            if (_measureData.State == ScooptramLaserState.Finished)
            {
                // Three decimals under invariant culture give a dot separator in any locale, so
                // 1.23456 becomes "1.235°".
                return _measureData.GetAngleDifferenceBetweenWheelAndLaser().ToString("0.000", CultureInfo.InvariantCulture) + "°";
            }
            else
            {
                return "";
            }
        }
    }
}
