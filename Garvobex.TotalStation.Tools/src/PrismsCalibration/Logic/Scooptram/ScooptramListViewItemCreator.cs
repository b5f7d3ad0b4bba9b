/*
 * Builds one list view row for each value of an enum type supplied at construction, so the rows
 * mirror the declared measurement states.
 */
using System;
using System.Windows.Forms;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Scooptram
{
    public class ScooptramListViewItemCreator<T> : ListViewItemCreatorBase<T> where T : IMeasureData
    {
        private readonly Type _stateType;

        public ScooptramListViewItemCreator(Type stateType, StateInfoCollection measureStateInfos, IMeasureData measureData)
            : base(measureStateInfos, measureData)
        {
            _stateType = stateType;
        }

        protected override void OnCreateListViewItems()
        {
            foreach (var stateId in Enum.GetValues(_stateType))
            {
                // Enum.GetValues returns the values sorted by value, and each one is passed as its
                // integer to identify its row.
                CreateItem((int) stateId, false);
            }
        }
    }
}
