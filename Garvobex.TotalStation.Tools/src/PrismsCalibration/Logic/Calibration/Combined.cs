/*
 * Runs the combined calibration of a total station as a sequence of steps. Each public step takes
 * one reading or shows one prompt, writes the next CalibrationState into the shared
 * CalibrationMeasureData and fires the state handler so the UI moves on. Four angle readings are
 * taken alternately in face 1 and face 2. If a reading's vertical angle is out of range, the step
 * shows an error and leaves the state unchanged, so the same step runs again. After the last
 * reading, the current instrument errors are read, three corrections are calculated and written,
 * and the errors are read again for the before/after report.
 */
using Atlas.Common;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.Properties;
using System;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Calibration
{
	public class Combined
	{
		private readonly CalibrationStateHandler _stateHandler;
		private readonly CalibrationMeasureData _measureData;
		private readonly ITotalStation _totalStation;
		private readonly ICalibrationFormsInteraction _formsInteraction;

		public Combined(CalibrationStateHandler stateHandler, CalibrationMeasureData measureData, ITotalStation totalStation, ICalibrationFormsInteraction formsInteraction)
		{
			_formsInteraction = formsInteraction;
			_totalStation = totalStation;
			_measureData = measureData;
			_stateHandler = stateHandler;
		}

		public void ShowInformation()
		{
			// This step only advances the state; it makes no instrument call.
			_measureData.State = CalibrationState.CombinedMeasureCheckFace;
			_stateHandler.FireMeasuringMessageChangedHelper(MeasuringMessageType.SetCombinedCalibration);
		}

		public void MeasureCheckFace()
		{
			_totalStation.TurnAroundIfUpsideDown();
			_measureData.State = CalibrationState.CombinedMeasureFace1Time1;
			_stateHandler.FireMeasuringMessageChangedHelper(MeasuringMessageType.SetCombinedCalibration);
		}

		public void MeasureFace1Time1()
		{
			// The reading is stored before it is checked, so a rejected reading stays in the
			// measure data until a repeat of this step overwrites it.
			_measureData.CombinedMeasureFace1Time1 = MeasureAndChangeFace();

			// Returning without touching State keeps the sequence on this step.
			// MeasureAndChangeFace skipped the face change for the same out-of-range angle, so the
			// instrument is still in the face this step expects.
			if (!IsAllowedAngle(_measureData.CombinedMeasureFace1Time1.Angle.dV)) {
				_formsInteraction.ShowCombinedInvalidVerticalAngleError();
				return;
			}

			_measureData.State = CalibrationState.CombinedMeasureFace2Time1;
			_stateHandler.FireMeasuringMessageChangedHelper(MeasuringMessageType.SetCombinedCalibration);
		}

		public void MeasureFace2Time1()
		{
			_measureData.CombinedMeasureFace2Time1 = MeasureAndChangeFace();

			if (!IsAllowedAngle(_measureData.CombinedMeasureFace2Time1.Angle.dV)) {
				_formsInteraction.ShowCombinedInvalidVerticalAngleError();
				return;
			}

			_measureData.State = CalibrationState.CombinedMeasureFace1Time2;
			_stateHandler.FireMeasuringMessageChangedHelper(MeasuringMessageType.SetCombinedCalibration);
		}

		public void MeasureFace1Time2()
		{
			_measureData.CombinedMeasureFace1Time2 = MeasureAndChangeFace();

			if (!IsAllowedAngle(_measureData.CombinedMeasureFace1Time2.Angle.dV)) {
				_formsInteraction.ShowCombinedInvalidVerticalAngleError();
				return;
			}

			_measureData.State = CalibrationState.CombinedMeasureFace2Time2;
			_stateHandler.FireMeasuringMessageChangedHelper(MeasuringMessageType.SetCombinedCalibration);
		}

		public void MeasureFace2Time2()
		{
			_measureData.CombinedMeasureFace2Time2 = MeasureAndChangeFace();

			if (!IsAllowedAngle(_measureData.CombinedMeasureFace2Time2.Angle.dV)) {
				_formsInteraction.ShowCombinedInvalidVerticalAngleError();
				return;
			}

			// Order matters here. The old errors must be read before SaveCombined writes the
			// corrections; otherwise the "before" figures would already reflect the new
			// calibration. The new errors are read only after saving.
			ReadCombinedValuesOld();
			CalculateResult();
			SaveCombined();
			ReadCombinedValuesNew();

			_formsInteraction.ShowCombinedCalibrationResult(_measureData);

			// Once the result is shown, the sequence moves on to the ATR part of the calibration.
			_measureData.State = CalibrationState.AtrShowInformation;
			_stateHandler.FireMeasuringMessageChangedHelper(MeasuringMessageType.SetCombinedCalibration);
		}

		private TMC_GET_ANGLE_2 MeasureAndChangeFace()
		{
			// check if we need to turn around
			var rawData = _totalStation.GetAngle2Raw();

			// This uses the same range check as the callers, so the face changes exactly when the
			// caller will accept the reading and advance. The returned reading is the one taken
			// before the turn, so it belongs to the face the step names.
			if (IsAllowedAngle(rawData.Angle.dV)) {
				_totalStation.ChangeFace();
			}
			return rawData;
		}

		/// <summary>
		/// Bounds are inclusive. Example: a level sight near 100 gon is about 1.5708 rad and
		/// passes, and one near 300 gon (about 4.7124 rad) also passes. A sight at 80 gon (about
		/// 1.2566 rad) or near 200 gon fails.
		/// </summary>
		private bool IsAllowedAngle(Double verticalAngleInRadians)
		{
			// 90..110 gon or 290..310 gon
			if ((verticalAngleInRadians >= 1.413716694115407 && verticalAngleInRadians <= 1.7278759594743862) ||
			    (verticalAngleInRadians >= 4.5553093477052 && verticalAngleInRadians <= 4.869468613064179))
			{
				return true;
			}

			return false;
		}

		private void CalculateResult()
		{
			// All three corrections are computed from the same four readings, passed in the order
			// face 1, face 2, face 1, face 2.
			var calculator = new CalibrationCalculator();

			_measureData.CombinedCalculatedSrvHzCol =
				calculator.CalculateSrvHzCol(
					_measureData.CombinedMeasureFace1Time1,
					_measureData.CombinedMeasureFace2Time1,
					_measureData.CombinedMeasureFace1Time2,
					_measureData.CombinedMeasureFace2Time2);

			_measureData.CombinedCalculatedSrvVerIndex =
				calculator.CalculateSrvVerIndex(
					_measureData.CombinedMeasureFace1Time1,
					_measureData.CombinedMeasureFace2Time1,
					_measureData.CombinedMeasureFace1Time2,
					_measureData.CombinedMeasureFace2Time2);

			_measureData.CombinedCalculatedSrvInclineIndex =
				calculator.CalculateSrvInclineIndex(
					_measureData.CombinedMeasureFace1Time1,
					_measureData.CombinedMeasureFace2Time1,
					_measureData.CombinedMeasureFace1Time2,
					_measureData.CombinedMeasureFace2Time2);
		}

		private void ReadCombinedValuesOld()
		{
			// The incline index errors are read twice in a row into two separate fields; the
			// result report uses only the first.
			_measureData.CombinedOldInclineIndexError1 = _totalStation.GetInclineIndexErrors();
			_measureData.CombinedOldInclineIndexError2 = _totalStation.GetInclineIndexErrors();
			_measureData.CombinedOldVIndexError = _totalStation.GetVerticalIndexError();
			_measureData.CombinedOldCollimationError = _totalStation.GetHorizontalCollimationError();
		}

		private void SaveCombined()
		{
			// The corrections are written in the order collimation, vertical index, incline index,
			// and they show up only when ReadCombinedValuesNew reads them back.
			_totalStation.SetCalibrationSrvHzCol(_measureData.CombinedCalculatedSrvHzCol);
			_totalStation.SetCalibrationSrvVerIndex(_measureData.CombinedCalculatedSrvVerIndex);
			_totalStation.SetCalibrationSrvInclineIndex(_measureData.CombinedCalculatedSrvInclineIndex);
		}

		private void ReadCombinedValuesNew()
		{
			_measureData.CombinedNewInclineIndexError1 = _totalStation.GetInclineIndexErrors();
			_measureData.CombinedNewInclineIndexError2 = _totalStation.GetInclineIndexErrors();
			_measureData.CombinedNewVIndexError = _totalStation.GetVerticalIndexError();
			_measureData.CombinedNewCollimationError = _totalStation.GetHorizontalCollimationError();
		}

		public void CreateStateInfos(StateInfoCollection stateInfos)
		{
			string nl = Environment.NewLine;

			// Registers one StateInfo per state of this calibration, keyed by the state cast to
			// int. The first entry is for CombinedShowInformation, which ShowInformation leaves by
			// switching to CombinedMeasureCheckFace.
			stateInfos.Add(
				new StateInfo {
					State = (int)CalibrationState.CombinedShowInformation,
					StateName = Resources.COMBINED_CALIBRATION,
					LongInfo = Resources.COMBINED_CALIBRATION_INFORMATION_1 + ":" + nl + nl +
						"- " + Resources.COMBINED_CALIBRATION_INFORMATION_COMPENSATOR_ERRORS + nl +
						"- " + Resources.COMBINED_CALIBRATION_INFORMATION_VERTICAL_ERROR + nl +
						"- " + Resources.COMBINED_CALIBRATION_INFORMATION_HORIZONTAL_ERROR + nl + nl +
						Resources.CALIBRATION_REQUIREMENTS + ":" + nl + nl +
						"- " + Resources.CALIBRATION_INFORMATION_POSITION + nl +
						"- " + Resources.CALIBRATION_INFORMATION_AIMING + nl + nl +
						Resources.CALIBRATION_INFORMATION_TWO_MEASUREMENTS_REQUIRED,
					ButtonText = Resources.PROCEED,
					Image = Resources._4d,
					ImageHeight = Resources._4d.Height.ToMaybe()
				});

			stateInfos.Add(
				new StateInfo {
					State = (int)CalibrationState.CombinedMeasureCheckFace,
					StateName = Resources.COMBINED_MEASURE_CHECK_FACE,
					LongInfo = Resources.MEASURE_CHECK_FACE_INFORMATION,
					ButtonText = Resources.PERFORM_MEASURE,
					Image = Resources.TotalStationImage
				});

			stateInfos.Add(
				new StateInfo {
					State = (int)CalibrationState.CombinedMeasureFace1Time1,
					StateName = Resources.COMBINED_MEASURE_FACE_1,
					LongInfo = Resources.MEASURE_FACE_1_INFORMATION + nl + nl +
						Resources.CALIBRATION_AIM_AND_MEASURE,
					ButtonText = Resources.PERFORM_MEASURE,
					Image = Resources._6a,
					ImageHeight = Resources._4d.Height.ToMaybe()
				});

			// The second, third and fourth readings use the same-target prompt, while the first
			// reading uses the plain aim-and-measure prompt.
			stateInfos.Add(
				new StateInfo {
					State = (int)CalibrationState.CombinedMeasureFace2Time1,
					StateName = Resources.COMBINED_MEASURE_FACE_2,
					LongInfo = Resources.MEASURE_FACE_2_INFORMATION + nl + nl +
						Resources.CALIBRATION_AIM_AND_MEASURE_AT_SAME_TARGET,
					ButtonText = Resources.PERFORM_MEASURE,
					Image = Resources._6a,
					ImageHeight = Resources._4d.Height.ToMaybe()
				});

			stateInfos.Add(
				new StateInfo {
					State = (int)CalibrationState.CombinedMeasureFace1Time2,
					StateName = Resources.COMBINED_MEASURE_FACE_1,
					LongInfo = Resources.MEASURE_FACE_1_AGAIN_INFORMATION + nl + nl +
						Resources.CALIBRATION_AIM_AND_MEASURE_AT_SAME_TARGET,
					ButtonText = Resources.PERFORM_MEASURE,
					Image = Resources._6a,
					ImageHeight = Resources._4d.Height.ToMaybe()
				});

			stateInfos.Add(
				new StateInfo {
					State = (int)CalibrationState.CombinedMeasureFace2Time2,
					StateName = Resources.COMBINED_MEASURE_FACE_2,
					LongInfo = Resources.MEASURE_FACE_2_AGAIN_INFORMATION + nl + nl +
						Resources.CALIBRATION_AIM_AND_MEASURE_AT_SAME_TARGET,
					ButtonText = Resources.PERFORM_MEASURE,
					Image = Resources._6a,
					ImageHeight = Resources._4d.Height.ToMaybe()
				});
		}
	}
}
