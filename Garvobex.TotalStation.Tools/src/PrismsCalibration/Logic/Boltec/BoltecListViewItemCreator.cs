/*
 * Builds the Boltec calibration step list by overriding the base hook, which registers one item
 * per calibration state through CreateItem in the order of the calls.
 */
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Boltec
{
    public class BoltecListViewItemCreator : ListViewItemCreatorBase<BoltecMeasureData>
    {
        public BoltecListViewItemCreator(StateInfoCollection measureStateInfos, IMeasureData measureData)
            : base(measureStateInfos, measureData)
        { }

        protected override void OnCreateListViewItems()
        {
            CreateItem(PrismsCalibrationState.MoveToLeft, false);
            CreateItem(PrismsCalibrationState.TrackingLeft, false);
            CreateItem(PrismsCalibrationState.MoveToRight, false);
            CreateItem(PrismsCalibrationState.TrackingRight, false);
            // Only the Left and Right measuring states pass true and a prism taken from the
            // measure data; the move, tracking and final states pass false and no prism.
            CreateItem(PrismsCalibrationState.Left, true, _measureData.LeftPrism);
            CreateItem(PrismsCalibrationState.Right, true, _measureData.RightPrism);
            CreateItem(PrismsCalibrationState.Finnished, false);
        }
    }
}
