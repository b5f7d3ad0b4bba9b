using System.Windows;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Null
{
    /// <summary>
    /// Class for creating messages to be viewed in the MeasureListViewer when no measurement is active; it creates none
    /// </summary>
    public class NullListViewItemCreator : ListViewItemCreatorBase<NullMeasureData>
    {
        /// <summary>
        /// Only forwards both arguments to the base class; this creator keeps no state of its own.
        /// </summary>
        public NullListViewItemCreator(StateInfoCollection measureStateInfos, IMeasureData measureData) : base(measureStateInfos, measureData)
        {

        }

        #region Protected methods

        /// <summary>
        /// Left empty on purpose so the list stays blank while no measurement is active; adding
        /// items here would show entries in that mode.
        /// </summary>
        protected override void OnCreateListViewItems()
        {
        }

        #endregion
    }
}
