/*
 * Creates the list items for a sixteen-step prism measurement sequence, numbered 0 to 15, through
 * the base class's CreateItem. The sequence is one preparation step, two passes of seven steps
 * each, and one finish step. In each pass only the last two steps pass true along with a prism
 * from the measure data.
 */
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.BoomerFaro3Prisms3Booms
{
    public class BoomerFaro3Prisms3BoomsListViewItemCreator : ListViewItemCreatorBase<BoomerFaro3Prisms3BoomsMeasureData>
    {
        public BoomerFaro3Prisms3BoomsListViewItemCreator(StateInfoCollection measureStateInfos, IMeasureData measureData)
            : base(measureStateInfos, measureData)
        {
        }

        /// <summary>
        /// The local functions run in this order, so items are created by ascending index from 0 to
        /// 15.
        /// </summary>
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
                // The first pass pairs RearPrism1 with FrontLeftPrism, and the second pass pairs
                // RearPrism2 with FrontRightPrism.
                CreateItem(6, true, _measureData.RearPrism1);
                CreateItem(7, true, _measureData.FrontLeftPrism);
            }

            void AddSecondMeasureSteps()
            {
                // Indices are hard-coded, so inserting a step in the first pass means renumbering
                // every index from 8 to 15.
                CreateItem(8, false);
                CreateItem(9, false);
                CreateItem(10, false);
                CreateItem(11, false);
                CreateItem(12, false);
                CreateItem(13, true, _measureData.RearPrism2);
                CreateItem(14, true, _measureData.FrontRightPrism);
            }

            void AddFinishStep()
            {
                CreateItem(15, false);
            }

            AddPreparationStep();
            AddFirstMeasureSteps();
            AddSecondMeasureSteps();
            AddFinishStep();
        }
    }
}
