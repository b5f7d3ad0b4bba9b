/*
 * Placeholder handler with no real steps: measuring does nothing and it never reports finished.
 */
using Atlas.Common.ManagerUtils;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Null
{
    public class NullCalibrationStateHandler : CalibrationStateHandlerBase<NullMeasureData>
    {
        public NullCalibrationStateHandler(IInvokeHandler invokeHandler,
                                           ITotalStation totalStation,
                                           ILogger logger)
            : base(invokeHandler, totalStation, logger)
        {
        }

        /// <summary>
        /// Empty, so each measure request leaves the data unchanged.
        /// </summary>
        protected override void OnMeasure()
        {
        }

        protected override void CreateStateInfos()
        {
            // The single entry with state -1 matches NullMeasureData.StateNumber, so
            // GetCurrentStateInfo finds it instead of returning null.
            StateInfos.Add(new StateInfo
            {
                StateName = "",
                State = -1,
            });
        }

        public override bool IsInFinishedState
        {
            get { return false; }
        }
    }
}
