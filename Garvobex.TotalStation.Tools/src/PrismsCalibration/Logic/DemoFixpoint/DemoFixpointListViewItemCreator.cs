/*
 * Builds the demo fixpoint list view in measuring order: states 100, 101 and 102, then one item
 * per prism indexed from zero, then state 104. It also decides which items show as done for the
 * current state.
 */
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.DemoFixpoint
{
    public class DemoFixpointListViewItemCreator : ListViewItemCreatorBase<DemoFixpointMeasureData>
    {
        public DemoFixpointListViewItemCreator(StateInfoCollection measureStateInfos, IMeasureData measureData)
            : base(measureStateInfos, measureData)
        {
        }

        protected override void OnCreateListViewItems()
        {
            CreateItem(100, false);
            CreateItem(101, false);
            CreateItem(102,false);
            CreatePrismListViewItems();
            CreateItem(104, false);
        }

        private void CreatePrismListViewItems()
        {
            for (var i = 0; i < _measureData.NumberOfPrisms; i++)
                CreateItem(i, true, _measureData.Prisms[i]);
        }

        protected override bool IsItemDone(int measureState, int currentState)
        {
            if (currentState == 104)
                return measureState != 104;

            // During prism measurement every 100-series item except 104 is done, and prisms are
            // judged by CurrentPrismNumber rather than currentState, so with CurrentPrismNumber 2
            // prisms 0 and 1 are done.
            if (currentState < 100)//Prism measurements
            {
                if (measureState >= 100 && measureState != 104)
                    return true;
                return measureState < _measureData.CurrentPrismNumber;
            }

            // In states 100 to 102 no prism is done yet, and earlier 100-series states are, so at
            // 101 only 100 is.
            if (measureState < 100)
                return false;

            return measureState < currentState;

        }
    }
}
