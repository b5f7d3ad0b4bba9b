/*
 * Builds the list view items for a three-prism calibration by calling the base class's CreateItem
 * with the numbers 0 through 15 in a fixed sequence: one preparation item, two measuring passes of
 * seven items each, and one finish item.
 */
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.BoomerFaro3Prisms
{
    public class BoomerFaro3PrismsListViewItemCreator : ListViewItemCreatorBase<BoomerFaro3PrismsMeasureData>
    {
        public BoomerFaro3PrismsListViewItemCreator(StateInfoCollection measureStateInfos, IMeasureData measureData) : base(measureStateInfos, measureData)
        {
        }
        
        protected override void OnCreateListViewItems()
        {
            void AddPreparationStep()
            {
                CreateItem(0, false);
            }

            void AddFirstMeasureSteps()
            {
                CreateItem(1, false);
                CreateItem(2, false);
                CreateItem(3, false);
                CreateItem(4, false);
                CreateItem(5, false);
                // Each pass ends with two items that pass true and a prism from the measure data;
                // here, the first rear-right prism and then the left prism.
                CreateItem(6, true, _measureData.RearRightPrism1);
                CreateItem(7, true, _measureData.LeftPrism);
            }

            void AddSecondMeasureSteps()
            {
                CreateItem(8, false);
                CreateItem(9, false);
                CreateItem(10, false);
                CreateItem(11, false);
                CreateItem(12, false);
                // The second pass repeats this pattern with the second rear-right prism and then
                // the front-right prism.
                CreateItem(13, true, _measureData.RearRightPrism2);
                CreateItem(14, true, _measureData.FrontRightPrism);
            }

            void AddFinishStep()
            {
                CreateItem(15, false);
            }

            // These calls run in this order so that CreateItem receives the numbers 0 to 15 in
            // ascending order.
            AddPreparationStep();
            AddFirstMeasureSteps();
            AddSecondMeasureSteps();
            AddFinishStep();
        }
    }
}
