/*
 * Builds the Boomer measurement's list view rows by step index; only steps 4 and 5 pass true plus
 * the rear or front prism.
 */
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Boomer
{
    public class BoomerListViewItemCreator : ListViewItemCreatorBase<BoomerMeasureData>
    {
        public BoomerListViewItemCreator(StateInfoCollection measureStateInfos, IMeasureData measureData) : base(measureStateInfos, measureData)
        {
        }

        protected override void OnCreateListViewItems()
        {
            CreateItem(0, false);
            CreateItem(1, false);
            CreateItem(2, false);
            CreateItem(3, false);

            CreateItem(4, true, _measureData.RearPrism);
            CreateItem(5, true, _measureData.FrontPrism);

            // Step 6 exists only with extra measures enabled, yet step 7 keeps index 7, giving
            // seven or eight rows.
            if(_measureData.EnableExtraMeasures)
            {
                CreateItem(6, false);
            }

            CreateItem(7, false);
        }
    }
}
