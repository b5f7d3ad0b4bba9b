/*
 * Builds the list view items for validation measurements by overriding the generic base creator's
 * OnCreateListViewItems with four fixed keys: two angles, then two distances.
 */
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Validation
{
	public class ValidationListViewItemCreator : ListViewItemCreatorBase<ValidationMeasureData>
	{
		public ValidationListViewItemCreator(StateInfoCollection measureStateInfos, IMeasureData measureData) : base(measureStateInfos, measureData) { }

		protected override void OnCreateListViewItems()
		{
			// Each enum key is cast to int for CreateItem, and all four calls pass the same false
			// flag.
			CreateItem((int)MeasureDataItemKey.Angle1, false);
			CreateItem((int)MeasureDataItemKey.Angle2, false);
			CreateItem((int)MeasureDataItemKey.Distance1, false);
			CreateItem((int)MeasureDataItemKey.Distance2, false);
		}
	}
}
