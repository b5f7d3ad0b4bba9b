/*
 * Drives the validation measurement as a state machine over ValidationMeasureData.State. Each
 * OnMeasure call acts on the current state and, on success, advances it from bubble check to prism
 * choice to measuring to finished. Measuring takes four point-and-angle readings, turning the
 * instrument around before the second, third and fourth. Each reading is fed to the angle and
 * distance calculators, which then supply angle and distance differences, average deviations,
 * distance and tilt from the horizontal plane. The filled data goes to the form as a report. Form
 * calls go through the invoke handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Atlas.Common.AcMath;
using Atlas.Common.ManagerUtils;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Validation.Report;
using Garvobex.TotalStation.Tools.Properties;
using Math = System.Math;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Validation
{
    public class ValidationStateHandler : CalibrationStateHandlerBase<ValidationMeasureData>
    {
        private readonly IValidationFormsInteraction _formsInteraction;
        private readonly IAngleCalculator _angleCalculator;
        private readonly IDistanceCalculator _distanceCalculator;
        private PrismSettings _selectedPrismSettings;
        /// <summary>
        /// Raw readings kept alongside the ones handed to the calculators; both lists are emptied
        /// at the start of each MeasurePrism run.
        /// </summary>
        private readonly List<AcPoint> _pointMeasures = new List<AcPoint>();
        private readonly List<MeasureAngleResult> _angleMeasures = new List<MeasureAngleResult>();

        public ValidationStateHandler(IInvokeHandler invokeHandler, ITotalStation totalStation, ILogger logger, IValidationFormsInteraction formsInteraction, IAngleCalculator angleCalculator, IDistanceCalculator distanceCalculator) : base(invokeHandler, totalStation, logger, null)
        {
            _formsInteraction = formsInteraction;
            _angleCalculator = angleCalculator;
            _distanceCalculator = distanceCalculator;
        }

        public override bool ShouldDisableActionWhenFinished => true;

        /// <summary>
        /// Only MeasureFinished counts as finished, and OnMeasure does nothing more once that state
        /// is reached.
        /// </summary>
        public override bool IsInFinishedState => _measureData.State == ValidationState.MeasureFinished;

        protected override void OnMeasure()
        {
            switch (_measureData.State)
            {
                case (ValidationState.CheckBubble):
                    CheckBubble();
                    break;
                case (ValidationState.ChoosePrism):
                    ChoosePrism();
                    break;
                case (ValidationState.MeasurePrism):
                    MeasurePrism();
                    break;
                case (ValidationState.MeasureFinished):
                    break;
                default:
                    // A state value outside the four handled ones raises an error rather than
                    // being ignored.
                    throw new ApplicationException("Unknown state.");
            }
        }

        private void CheckBubble()
        {
            // If the instrument is not level, the state stays CheckBubble and an error message is
            // raised, so the next OnMeasure repeats the check.
            if (_totalStation.IsInclinationOk())
            {
                _measureData.State = ValidationState.ChoosePrism;
                FireMeasuringMessageChanged(MeasuringMessageType.Normal);
            }
            else
            {
                FireMeasuringMessageChanged(MeasuringMessageType.Error, new UserFriendlyErrorMessage(
                    Resources.NOT_UPRIGHT_MESSAGE, true));
            }
        }

        private void ChoosePrism()
        {
            _selectedPrismSettings = new PrismSettings();
            // A fresh PrismSettings is created on each call, and the prism type is read from the
            // form through the invoke handler.
            _invokeHandler.Invoke(() => { _selectedPrismSettings.PrismType = _formsInteraction.GetPrismType(); });
            _measureData.State = ValidationState.MeasurePrism;
            FireMeasuringMessageChanged(MeasuringMessageType.Normal);
        }

        private void MeasurePrism()
        {
            // Earlier readings and result lists are emptied first, so a repeated run does not keep
            // stale values in these lists.
            ClearMeasures();
            // One reading in the starting position, then three turn-arounds, gives four readings
            // of point and angle.
            MeasurePointAndAngle();
            TurnAroundAndMeasurePointAndAngle();
            TurnAroundAndMeasurePointAndAngle();
            TurnAroundAndMeasurePointAndAngle();

            // The calculations run only after all four readings are added, and the report is built
            // last so it sees every computed value.
            CalculateHorizontalDiffInDegrees();
            CalculateVerticalDiffInDegrees();
            CalculateAverageVerticalDeviation();
            CalculateVerticalHorizontalDeviation();
            CalculateDiffDistanceInMillimeter();
            CalculateDistanceInMeter();
            CalculateAngleDiffFromHorizontalPlane();
            CreateAndShowReport();

            _measureData.State = ValidationState.MeasureFinished;
            FireMeasuringMessageChanged(MeasuringMessageType.Finished);
        }

        private void CalculateVerticalHorizontalDeviation()
        {
            // Stores the average horizontal deviation in arcseconds, which the report compares
            // against the ±30 and ±300 limits.
            _measureData.AverageHorizontalDeviation =
                _angleCalculator.CalculateAverageHorizontalDeviationInArcSeconds();
        }

        private void CalculateAverageVerticalDeviation()
        {
            _measureData.AverageVerticalDeviation = _angleCalculator.CalculateAverageVerticalDeviationInArcSeconds();
        }

        private void CreateAndShowReport()
        {
            var reportData = new ValidationReportData
            {
                TotalStationStatus = _toolbox.GetTotalStationStatus(),
                ValidationMeasureData = _measureData
            };
            _invokeHandler.Invoke(() => { _formsInteraction.DisplayResult(reportData); });
        }

        private void ClearMeasures()
        {
            _pointMeasures.Clear();
            _angleMeasures.Clear();
            _measureData.DiffHorizontalDegrees.Clear();
            _measureData.DiffVerticalDegrees.Clear();
            _measureData.DiffDistanceMillimeter.Clear();
        }

        private void CalculateAngleDiffFromHorizontalPlane()
        {
            // The tilt is rounded to one decimal here, for example 2.347 becomes 2.3, so the
            // report's later two-decimal rounding leaves it unchanged.
            _measureData.AngleDiffFromHorizontalPlaneDegrees = Math.Round(_angleCalculator.CalculateAngleDiffInDegreesFromHorizontalPlane(),1);
        }

        private void CalculateHorizontalDiffInDegrees()
        {
            var diffHorizontalRadians = _angleCalculator.CalculateHorizontalDiffInRadians();
            _measureData.DiffHorizontalDegrees =
                diffHorizontalRadians.Select(Atlas.Common.AcMath.AcCalculations2D.ConvertToDegrees).ToList();
        }

        private void CalculateVerticalDiffInDegrees()
        {
            var diffVerticalRadians = _angleCalculator.CalculateVerticalDiffInRadians();
            _measureData.DiffVerticalDegrees =
                diffVerticalRadians.Select(Atlas.Common.AcMath.AcCalculations2D.ConvertToDegrees).ToList();
        }

        private void CalculateDistanceInMeter()
        {
            _measureData.DistanceInMeter = _distanceCalculator.CalculateDistanceInMeter();
        }

        private void CalculateDiffDistanceInMillimeter()
        {
            // ToList copies the deviations into a new list owned by the measure data instead of
            // keeping the calculator's sequence.
            _measureData.DiffDistanceMillimeter = _distanceCalculator.CalculateDistanceDeviationInMillimeter().ToList();
        }

        private void TurnAroundAndMeasurePointAndAngle()
        {
            _toolbox.TurnAround();
            MeasurePointAndAngle();
        }

        private void MeasurePointAndAngle()
        {
            // Every reading takes the point before the angle, the same order in which the
            // simulator values are queued.
            MeasurePoint();
            MeasureAngle();
        }

        private void MeasureAngle()
        {
            var angleMeasure = _totalStation.MeasureAngle();
            _angleCalculator.AddMeasuredAngle(angleMeasure);
            _angleMeasures.Add(angleMeasure);
        }

        private void MeasurePoint()
        {
            // Uses the prism settings created in ChoosePrism, so that state must have run before
            // measuring.
            var pointMeasure = _totalStation.MeasurePoint(_selectedPrismSettings, true);
            _distanceCalculator.AddMeasuredPoint(pointMeasure);
            _pointMeasures.Add(pointMeasure);
        }

        /// <summary>
        /// Registers the display texts for each of the four states; MeasurePrism and
        /// MeasureFinished get no button text.
        /// </summary>
        protected override void CreateStateInfos()
        {
            StateInfos.Add(new StateInfo
            {
                State = (int)ValidationState.CheckBubble,
                StateName = Resources.CHECK_BUBBLE,
                LongInfo = Resources.BUBBLE_CONTROL_WILL_BE_PERFORMED,
                ButtonText = Resources.CHECK_BUBBLE
            });

            StateInfos.Add(new StateInfo
            {
                State = (int)ValidationState.ChoosePrism,
                StateName = Resources.CHOOSE_PRISM,
                LongInfo = Resources.CHOOSE_PRISM,
                ButtonText = Resources.CHOOSE_PRISM
            });

            StateInfos.Add(new StateInfo
            {
                State = (int)ValidationState.MeasurePrism,
                StateName = Resources.MEASURE_PRISM,
                LongInfo = Resources.AIM_AT_PRISM,
            });

            StateInfos.Add(new StateInfo
            {
                State = (int)ValidationState.MeasureFinished,
                StateName = Resources.MEASURE_FINISHED,
                LongInfo = Resources.MEASURE_FINISHED,
            });
        }
    }
}
