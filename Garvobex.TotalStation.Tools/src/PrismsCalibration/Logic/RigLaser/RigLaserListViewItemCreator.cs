/*
 * Creates list view rows 0 to 6 for a rig laser measurement through the base class CreateItem, one
 * call per index, in index order.
 */
namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.RigLaser {
    public class RigLaserListViewItemCreator : Generic.ListViewItemCreatorBase<RigLaserMeasureData> {
        public RigLaserListViewItemCreator(Generic.StateInfoCollection measureStateInfos, Generic.IMeasureData measureData)
            : base(measureStateInfos, measureData) { }

        protected override void OnCreateListViewItems() {
            CreateItem(0, false);
            CreateItem(1, false);
            CreateItem(2, false);
            CreateItem(3, false);

            // Only a found point supplies a quality message for row 4; otherwise the row is
            // created without that text.
            if (_measureData.PointFound) {
                CreateItem(4, true, _measureData.PointQualityMessage);
            } else {
                CreateItem(4, true);
            }
            
            CreateItem(5, true);
            CreateItem(6, false);
        }
    }
}
