/*
 * Builds the result rows for a Boltec Cabletec Simba calibration by index, choosing which rows
 * appear from the measurement model's options. The direction rows depend on whether the
 * measurement is perpendicular. The prism rows differ between a new measurement and a repeat check
 * against stored values. A repeat check also gets a discrepancy row.
 */
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Settings;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.BoltecCabletecSimba
{
    public class BoltecCabletecSimbaListViewItemCreator : ListViewItemCreatorBase<BoltecCabletecSimbaMeasureData>
    {
        private readonly BoltecCabletecSimbaMeasurementModel _measurementModel;

        public BoltecCabletecSimbaListViewItemCreator(StateInfoCollection measureStateInfos, IMeasureData measureData, 
            BoltecCabletecSimbaMeasurementModel measurementModel)
            : base(measureStateInfos, measureData)
        {
            _measurementModel = measurementModel;
        }
        
        /// <summary>
        /// Rows 0, 1, 6 and 12 are always shown. The other rows depend on the model flags checked
        /// below.
        /// </summary>
        protected override void OnCreateListViewItems()
        {
            CreateItem(0, false);
            CreateItem(1, false);

            // The perpendicular direction uses rows 4 and 5 instead of 2 and 3, so only one pair
            // of direction rows is ever shown.
            if (_measurementModel.MeasureInPerpendicularDirection)
            {
                CreateItem(4, false);
                CreateItem(5, false);
            }
            else
            {                
                CreateItem(2, false);
                CreateItem(3, false);
            }

            CreateItem(6, false);

            if (_measurementModel.NewMeasurement)
            {
                // With three prisms, one sequence lists left, right and centre. Otherwise only the
                // starting side and the centre are listed.
                if (_measurementModel.UtilizeThreePrisms)
                {
                    if (_measurementModel.MeasureAllThreePrismsInOneSequence)
                    {                        
                        CreateItem(7, true, _measureData.LeftPrism);
                        CreateItem(8, true, _measureData.RightPrism);
                        CreateItem(10, true, _measureData.CenterPrism);
                    }
                    else if (_measurementModel.BeginMeasurementsOnTheLeftSideOfTheRig)
                    {
                        CreateItem(7, true, _measureData.LeftPrism);
                        CreateItem(10, true, _measureData.CenterPrism);
                    }
                    else
                    {
                        CreateItem(8, true, _measureData.RightPrism);
                        CreateItem(10, true, _measureData.CenterPrism);
                    }
                }
                else
                {
                    CreateItem(7, true, _measureData.LeftPrism);
                    CreateItem(8, true, _measureData.RightPrism);
                }
            }

            else
            {
                // The flags of the left and right rows are always opposite, and which one is set
                // follows the side where measuring begins.
                CreateItem(7, !_measurementModel.BeginMeasurementsOnTheLeftSideOfTheRig, _measureData.LeftPrism);
                CreateItem(8, _measurementModel.BeginMeasurementsOnTheLeftSideOfTheRig, _measureData.RightPrism);
                CreateItem(9, false, _measurementModel.TopCenterPrism);
                CreateItem(10, true, _measureData.CenterPrism);

                var diffData = Resources.DIFFERENCE_DATA_NOT_AVAILABLE_YET;
                // The placeholder text stays until centre prism data exists. For example, 2.34 mm
                // with (0.0012, -0.002, 0.0008) shows "2.3 mm (dX : 0.001, dY : -0.002, dZ :
                // 0.001)".
                if (_measureData.HasCenterPrismMeasurements)
                    diffData = $"{_measureData.MeasureDiscrepancyMillimeter:0.0} mm " +
                               $"(dX : {_measureData.MeasureDiscrepancyCartesian.X:0.000}, " +
                               $"dY : {_measureData.MeasureDiscrepancyCartesian.Y:0.000}, " +
                               $"dZ : {_measureData.MeasureDiscrepancyCartesian.Z:0.000})";
                CreateItem(11, false, diffData);
            }
            CreateItem(12, false);
        }
    }
}
