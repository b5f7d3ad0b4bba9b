/*
 * Fills the articulation-angle measurement list with seven rows, indices 0 to 6, in order. Only
 * row 6 is created with true and a text value, which is the formatted articulation angle offset.
 */
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using System.Globalization;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Scooptram.ArticulationAngle
{
    public class ScooptramArticulationAngleListViewItemCreator : ListViewItemCreatorBase<ScooptramArticulationAngleMeasureData>
    {
        public ScooptramArticulationAngleListViewItemCreator(StateInfoCollection measureStateInfos, IMeasureData measureData)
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
            CreateItem(6, true, GetArticulationAngleOffset());
        }

        private string GetArticulationAngleOffset()
        {
            // Fold formats a present angle and falls back to an empty string otherwise, so row 6
            // stays blank until an offset exists. Invariant culture keeps the dot separator, so
            // 12.3456 becomes "12.346°".
            return _measureData.
                GetArticulationAngleOffsetInDegrees().
                Fold(angle => angle.ToString("0.000", CultureInfo.InvariantCulture) + "°",
                     () => string.Empty);
        }
    }
}
