/*
 * Builds list view rows for a measurement, given its current state as a number.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic
{
    public interface IListViewItemCreator
    {
        List<ListViewItem> CreateListViewItems(int currentState);
    }
}
