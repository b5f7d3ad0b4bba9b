/*
 * Builds the list view entries for calibration measure data by overriding the creation hook of the
 * generic creator base, whose constructor receives the state info collection and the measure data.
 */
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Calibration
{
    public class CalibrationListViewItemCreator : ListViewItemCreatorBase<CalibrationMeasureData>
    {
        public CalibrationListViewItemCreator(StateInfoCollection measureStateInfos, IMeasureData measureData) : base(measureStateInfos, measureData)
        {
        }

        /// <summary>
        /// Requests entries by index in ascending order, from 0 through 18, so nineteen calls in
        /// all. Each call passes the same false flag, so no entry is treated differently from the
        /// rest here.
        /// </summary>
        protected override void OnCreateListViewItems()
        {
            this.CreateItem(0,false);
            this.CreateItem(1,false);
            this.CreateItem(2,false);
            this.CreateItem(3,false);
            this.CreateItem(4,false);
            this.CreateItem(5,false);
            this.CreateItem(6,false);
            this.CreateItem(7,false);
            this.CreateItem(8,false);
            this.CreateItem(9,false);
            this.CreateItem(10,false);
            this.CreateItem(11,false);
            this.CreateItem(12,false);
            this.CreateItem(13,false);
            this.CreateItem(14,false);
            this.CreateItem(15,false);
            this.CreateItem(16,false);
            this.CreateItem(17,false);
            this.CreateItem(18,false);
        }
    }
}
