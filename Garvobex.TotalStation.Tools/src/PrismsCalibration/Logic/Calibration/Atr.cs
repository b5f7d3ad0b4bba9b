/*
 * Steps a total station through the ATR calibration. Each public step method writes the next
 * CalibrationState into the shared measure data and fires ButtonNeedsClick through the state
 * handler, so the button click that follows runs the step for the state just set. The intended
 * order is ShowInformation, MeasureFace1, MeasureFace2, ShowResult. ShowResult hands control on to
 * the tilt calibration. CreateStateInfos supplies the title, description, button text and image
 * that the UI shows for each of the four ATR states.
 */
using System;
using Atlas.Common;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Calibration
{
    public class Atr
    {
        private readonly CalibrationStateHandler _stateHandler;
        /// <summary>
        /// Shared with the state handler: setting State here is the only way a step selects which
        /// step the next click runs.
        /// </summary>
        private readonly CalibrationMeasureData _measureData;
        private readonly ITotalStation _totalStation;
        private readonly ICalibrationFormsInteraction _formsInteraction;

        public Atr(CalibrationStateHandler stateHandler, CalibrationMeasureData measureData,
                   ITotalStation totalStation, ICalibrationFormsInteraction formsInteraction)
        {
            _formsInteraction = formsInteraction;
            _totalStation = totalStation;
            _measureData = measureData;
            _stateHandler = stateHandler;
        }

        /// <summary>
        /// Does no instrument work; it only advances to the face 1 measurement and asks for a
        /// button click.
        /// </summary>
        public void ShowInformation()
        {
            _measureData.State = CalibrationState.AtrMeasureFace1;
            _stateHandler.FireMeasuringMessageChangedHelper(MeasuringMessageType.ButtonNeedsClick);
        }

        public void MeasureFace1()
        {
            // Runs the collimation axis determination on face TMC_UP, then flips the telescope so
            // the face 2 step starts on the opposite face.
            _totalStation.DetermineCollAxis(TMC_FACE.TMC_UP);
            _totalStation.ChangeFace();

            _measureData.State = CalibrationState.AtrMeasureFace2;
            _stateHandler.FireMeasuringMessageChangedHelper(MeasuringMessageType.ButtonNeedsClick);
        }

        public void MeasureFace2()
        {
            // Same determination as face 1 but with TMC_DOWN, followed by a second face change.
            _totalStation.DetermineCollAxis(TMC_FACE.TMC_DOWN);
            _totalStation.ChangeFace();

            _measureData.State = CalibrationState.AtrShowResult;
            _stateHandler.FireMeasuringMessageChangedHelper(MeasuringMessageType.ButtonNeedsClick);
        }

        public void ShowResult()
        {
            // Ends the ATR sequence by moving the shared state to the first tilt calibration state
            // rather than to another ATR state.
            _measureData.State = CalibrationState.TiltShowInformation;
            _stateHandler.FireMeasuringMessageChangedHelper(MeasuringMessageType.ButtonNeedsClick);
        }

        /// <summary>
        /// Adds the ATR step descriptions. The AtrShowInformation entry lists the zero points
        /// being determined, followed by the requirements, as dash-prefixed lines separated by
        /// Environment.NewLine.
        /// </summary>
        public void CreateStateInfos(StateInfoCollection stateInfos)
        {
            var newLine = Environment.NewLine;
            stateInfos.Add(new StateInfo
            {
                State = (int)CalibrationState.AtrShowInformation,
                StateName = Resources.ATR_CALIBRATION,
                LongInfo =
                Resources.ATR_CALIBRATION_INFORMATION + ":" + newLine +
                newLine +
                "- " + Resources.ATR_CALIBRATION_ATR_ZERO_POINT_HORIZONTAL + newLine +
                "- " + Resources.ATR_CALIBRATION_ATR_ZERO_POINT_VERTICAL + newLine +
                newLine +
                Resources.CALIBRATION_REQUIREMENTS + ":" + newLine +
                newLine +
                "- " + Resources.CALIBRATION_INFORMATION_START_ANY_FACE + newLine +
                "- " + Resources.THE_TARGET_NEEDS_TO_BE_A_PRISM + newLine +
                "- " + Resources.CALIBRATION_INFORMATION_POSITION + newLine +
                "- " + Resources.CALIBRATION_INFORMATION_AIMING,

                ButtonText = Resources.PROCEED,
                Image = Resources._4d,
                ImageHeight = Resources._4d.Height.ToMaybe()
            }
                            );

            // The two face entries differ only in their texts: the face 2 text asks the user to
            // aim at the same target as on face 1.
            stateInfos.Add(new StateInfo
            {
                State = (int)CalibrationState.AtrMeasureFace1,
                StateName = Resources.ATR_MEASURE_FACE_1,
                LongInfo = Resources.ATR_MEASURE_FACE_1_INFORMATION + newLine + newLine +
                Resources.CALIBRATION_AIM_AND_MEASURE,
                ButtonText = Resources.PERFORM_MEASURE,
                Image = Resources._6a,
                ImageHeight = Resources._4d.Height.ToMaybe()
            }
                );

            stateInfos.Add(new StateInfo
            {
                State = (int)CalibrationState.AtrMeasureFace2,
                StateName = Resources.ATR_MEASURE_FACE_2,
                LongInfo = Resources.ATR_MEASURE_FACE_2_INFORMATION + newLine + newLine +
                Resources.CALIBRATION_AIM_AND_MEASURE_AT_SAME_TARGET,
                ButtonText = Resources.PERFORM_MEASURE,
                Image = Resources._6a,
                ImageHeight = Resources._4d.Height.ToMaybe()
            }
                );

            // The result entry sets no Image, so its image and height keep the StateInfo defaults.
            stateInfos.Add(new StateInfo
            {
                State = (int)CalibrationState.AtrShowResult,
                StateName = Resources.ATR_CALIBRATION_RESULT,
                LongInfo = Resources.ATR_RESULT_INFORMATION,
                ButtonText = Resources.PROCEED,
            }
                );
        }
    }
}
