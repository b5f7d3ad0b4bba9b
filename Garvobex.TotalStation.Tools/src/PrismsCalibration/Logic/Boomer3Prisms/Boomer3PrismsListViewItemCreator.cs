using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Boomer3Prisms
{
    /// <summary>
    /// Handles the contents of the list view items for the calibrate tool with state: Boomer3.
    /// </summary>
    public class Boomer3PrismsListViewItemCreator : ListViewItemCreatorBase<Boomer3PrismsMeasureData>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Boomer3PrismsListViewItemCreator"/> class.
        /// </summary>
        /// <param name="measureStateInfos">The measure state infos.</param>
        /// <param name="measureData">The measure data.</param>
        public Boomer3PrismsListViewItemCreator(StateInfoCollection measureStateInfos, IMeasureData measureData)
          : base(measureStateInfos, measureData)
        {
        }

        /// <summary>
        /// Called when create list view items.
        /// </summary>
        protected override void OnCreateListViewItems()
        {
            // 0 Left boom line.
            CreateItem(0, false);

            // 1 Left feed
            CreateItem(1, false);

            // 2 Right boom line.
            CreateItem(2, false);

            // 3 Right feed
            CreateItem(3, false);

            // 4 GPS module
            CreateItem(4, false);

            // 5 Rear prism 1.
            CreateItem(5, true, _measureData.RearPrism1);

            // 6 Front left prism.
            CreateItem(6, true, _measureData.FrontLeftPrism);

            // 7 Left locked feed
            CreateItem(7, false);

            // 8 Left fully retracted feed
            CreateItem(8, false);

            // 9 Right locked feed
            CreateItem(9, false);

            // 10 Right fully retracted feed
            CreateItem(10, false);

            // 11 Extended points
            CreateItem(11, false);

            //12 Rear prism 2.
            CreateItem(12, true, _measureData.RearPrism2);

            // 13 Front right prism.
            CreateItem(13, true, _measureData.FrontRightPrism);

            // 14 Turn right
            CreateItem(14, false);
        }
    }
}
