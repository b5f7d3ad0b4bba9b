/*
 * Runs a demo fixpoint measurement as a click-driven state machine and exports the result as two
 * XML files. The constructor asks for the number of prisms, which fixes how many prism states
 * exist. OnMeasure dispatches on the current state. The path is: middle point placement, bubble
 * check (repeated until the instrument is level), setting the reference direction, one measurement
 * per prism, and then export. Measured prism positions are stored in the shared measure data, with
 * the Y axis inverted, and the tunnel line and fixpoint exporters write them to a folder the user
 * picks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Atlas.Common.AcMath;
using Atlas.Common.ManagerUtils;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.DemoFixpoint.Export;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.DemoFixpoint
{
    public class DemoFixpointStateHandler : CalibrationStateHandlerBase<DemoFixpointMeasureData>
    {
        private readonly DemoFixpointFormInteraction _formInteraction;

        public DemoFixpointStateHandler(IInvokeHandler invokeHandler, ITotalStation totalStation, ILogger logger,
            DemoFixpointFormInteraction formInteraction)
            : base(invokeHandler, totalStation, logger, null)
        {
            _formInteraction = formInteraction;
            // The prism count prompt runs during construction, before any measuring, because the
            // measure data is created here rather than in the base class.
            var numberOfPrisms = _formInteraction.AskForNumberOfPrisms();
            _measureData = new DemoFixpointMeasureData(numberOfPrisms);
        }

        public override bool IsInFinishedState => _measureData.State == DemoFixpointState.MeasureFinished;

        /// <summary>
        /// Any state not listed here throws, so a new DemoFixpointState value must be given a case.
        /// </summary>
        protected override void OnMeasure()
        {
            switch (_measureData.State)
            {
                case DemoFixpointState.PlaceInTunnelLineMiddlePoint:
                    PlaceInTunnelLineMiddlepoint();
                    break;
                case DemoFixpointState.CheckBubble:
                    CheckBubble();
                    break;
                case DemoFixpointState.PointInTunnelLineDirection:
                    PointInTunnelLineDirection();
                    break;
                case DemoFixpointState.MeasurePrism:
                    MeasurePrism();
                    break;
                case DemoFixpointState.MeasureFinished:
                    ExportToFile();
                    break;
                default:
                    throw new ApplicationException("Unknown state.");
            }
        }

        private void PlaceInTunnelLineMiddlepoint()
        {
            _measureData.State = DemoFixpointState.CheckBubble;
            FireMeasuringMessageChanged(MeasuringMessageType.Ok);
        }

        private void CheckBubble()
        {
            // If the instrument is not level, the state stays CheckBubble, so the next click
            // repeats the check after the user adjusts it.
            var isOk = _totalStation.IsInclinationOk();
            if (isOk)
            {
                _measureData.State = DemoFixpointState.PointInTunnelLineDirection;
                FireMeasuringMessageChanged(MeasuringMessageType.ButtonNeedsClick);
            }
            else
            {
                FireMeasuringMessageChanged(MeasuringMessageType.Error,
                    new UserFriendlyErrorMessage(Resources.NOT_UPRIGHT_MESSAGE, true));
            }
        }

        private void PointInTunnelLineDirection()
        {
            // The current position becomes the reference before any prism is measured, so every
            // prism position is taken relative to this aim.
            _totalStation.SetCurrentPositionAsOrigo();
            _measureData.State = DemoFixpointState.MeasurePrism;
            FireMeasuringMessageChanged(MeasuringMessageType.Ok);
        }

        private void MeasurePrism()
        {
            // The prism type is asked for again for every prism, so prisms of different types can
            // be mixed.
            var prismType = _formInteraction.AskForPrismTypeInvoked();
            var axisInverter = new AxisInverter();

            AcPoint prismPosition = _totalStation.MeasurePoint(new PrismSettings(prismType));
            AcPoint invertedPrismPosition = axisInverter.InverteYAxis(prismPosition);
            // This writes through the list indexer, so Prisms must already hold NumberOfPrisms
            // entries.
            _measureData.Prisms[_measureData.CurrentPrismNumber] = invertedPrismPosition;

            // The state stays MeasurePrism until the counter reaches the count. For example, with
            // 3 prisms, slots 0, 1 and 2 are filled, and after the third measurement the counter
            // is 3 == 3, so the state changes to MeasureFinished.
            _measureData.CurrentPrismNumber++;
            if (_measureData.CurrentPrismNumber == _measureData.NumberOfPrisms)
            {
                _measureData.State = DemoFixpointState.MeasureFinished;
            }
        }

        public override void ExportToFileInUiThread()
        {
            // Cancelling the folder dialog exports nothing.
            var dialog = new FolderBrowserDialog();
            dialog.ShowNewFolderButton = true;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                var savePath = dialog.SelectedPath;
                // New exporters are created for each export, so each one starts from a freshly
                // parsed template.
                var tunnelLineExporter = new TunnelLineExporter();
                var fixPointsExporter = new FixPointsExporter();
                var overwriteAsker = new AskForOverwriteIfFilesExistsInFolder();

                var filenames = new List<string> {tunnelLineExporter.FileName, fixPointsExporter.FileName};
                // Both target file names are checked together, and Abort leaves the folder
                // untouched.
                var overwrite = overwriteAsker.CheckAndAsk(savePath, filenames);
                if (overwrite == AskForOverwriteResult.Abort)
                {
                    return;
                }

                try
                {
                    // The tunnel line file is written first, so if the fixpoint save throws, that
                    // file remains and only the error message is shown.
                    tunnelLineExporter.SaveTo(savePath);
                    fixPointsExporter.SaveTo(_measureData.Prisms, savePath);

                    _formInteraction.ShowSuccessfulExportMessage(tunnelLineExporter.FileName,
                        fixPointsExporter.FileName);
                }
                catch
                {
                    _formInteraction.ShowExportWriteError();
                }
            }
        }

        protected override void CreateStateInfos()
        {
            // Entries are added in the order the states are visited: setup steps, then one entry
            // per prism, then the finished state.
            StateInfos.Add(new StateInfo
                {
                    State = (int) DemoFixpointState.PlaceInTunnelLineMiddlePoint,
                    StateName = Resources.PLACE_IN_TUNNELLINE_MIDDLE_POINT,
                    LongInfo = Resources.PLACE_IN_TUNNELLINE_MIDDLE_POINT_LONG_INFO
                }
            );

            StateInfos.Add(new StateInfo
                {
                    State = (int) DemoFixpointState.CheckBubble,
                    StateName = Resources.CHECK_BUBBLE,
                    LongInfo = Resources.BUBBLE_CONTROL_WILL_BE_PERFORMED,
                    ButtonText = Resources.CHECK_BUBBLE
                }
            );

            StateInfos.Add(new StateInfo
                {
                    State = (int) DemoFixpointState.PointInTunnelLineDirection,
                    StateName = Resources.AIM_IN_TUNNELLINE_DIRECTION,
                    LongInfo = Resources.AIM_IN_TUNNELLINE_DIRECTION_LONG_INFO
                }
            );

            AddPrismsStateInfo();

            StateInfos.Add(new StateInfo
                {
                    State = (int) DemoFixpointState.MeasureFinished,
                    StateName = Resources.MEASURE_FINISHED,
                    LongInfo = Resources.MEASURE_FINISHED,
                    ButtonText = Resources.EXPORT + "..."
                }
            );
        }

        private void AddPrismsStateInfo()
        {
            // Each prism entry uses the prism index as its State value and a 1-based number in its
            // texts. For example, index 0 shows "1".
            for (var prismNumber = 0; prismNumber < _measureData.NumberOfPrisms; prismNumber++)
            {
                StateInfos.Add(new StateInfo
                {
                    State = prismNumber,
                    StateName = Resources.PRISM_NUMBER + " " + (prismNumber + 1),
                    LongInfo = Resources.AIM_AT_THE_PRISM_NUMBER + " " + (prismNumber + 1),
                    ButtonText = Resources.PERFORM_MEASURE
                });
            }
        }
    }
}
