/*
 * Builds the direction measurement list view as six items in a fixed order: states 0 and 1, the
 * horizontal-zero state, state 3, the post state and state 5. Only the two measuring states get an
 * angle suffix, and only once their direction data is present.
 */
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using System.Windows.Forms;
using System.Globalization;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Direction
{
    public class DirectionListViewItemCreator : ListViewItemCreatorBase<DirectionMeasureData>
    {
        public DirectionListViewItemCreator(StateInfoCollection measureStateInfos, IMeasureData measureData)
            : base(measureStateInfos, measureData)
        {
        }

        protected override void OnCreateListViewItems()
        {
            CreateItem(0, false);
            CreateItem(1, false);
            var hzOHzAdditional = "";
            // "#.00" with the invariant culture always uses a dot and drops a leading zero, so 0.5
            // shows as ".50" and 12.3 as "12.30".
            if (_measureData.Direction2.Length > 0)
                hzOHzAdditional = $"(H: 0°, V: {_measureData.VerticalAngle1InDegrees.ToString("#.00", CultureInfo.InvariantCulture)}°)";
            CreateItem((int)DirectionStates.DirectionMeasureHzOHz, true, hzOHzAdditional);
            CreateItem(3, false);
            var postStateAdditional = "";
            // The post state shows both measured angles, for example "(H: 90.00°, V: 88.50°)".
            if (_measureData.Direction4.Length > 0)
            {
                var hzAngle = "H: " + _measureData.HorizontalAngleInDegrees.ToString("#.00", CultureInfo.InvariantCulture) + "°";
                var vAngle = "V: " + _measureData.VerticalAngle2InDegrees.ToString("#.00", CultureInfo.InvariantCulture) + "°";
                postStateAdditional = $"({hzAngle}, {vAngle})";
            }
            CreateItem((int)DirectionStates.DirectionMeasurePostState, true,postStateAdditional);
            CreateItem(5, false);
        }
    }
}
