/*
 * Creates list view rows 0 to 6 for this measurement type through the base class CreateItem, one
 * call per index, in index order.
 */
namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Scaletec {
    public class ScaletecListViewItemCreator : Generic.ListViewItemCreatorBase<ScaletecMeasureData> {
        public ScaletecListViewItemCreator(Generic.StateInfoCollection measureStateInfos, Generic.IMeasureData measureData)
            : base(measureStateInfos, measureData) { }

        protected override void OnCreateListViewItems() {
            CreateItem(0, false);
            CreateItem(1, false);
            CreateItem(2, false);
            CreateItem(3, false);
            // Rows 4 and 5 get the left and right prism values from the measure data as extra
            // arguments.
            CreateItem(4, true, _measureData.LeftPrism);
            CreateItem(5, true, _measureData.RightPrism);
            CreateItem(6, false);
        }
    }
}
