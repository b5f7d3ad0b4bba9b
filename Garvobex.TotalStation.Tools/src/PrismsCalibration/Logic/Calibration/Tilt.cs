/*
 * Runs the tilt-axis calibration steps on the shared CalibrationMeasureData, with ShowInformation
 * and then four angle readings that alternate instrument faces. Each reading is rejected, leaving
 * the state unchanged for a retry, when its vertical angle falls in either excluded band. After
 * the fourth reading the sequence is fixed. It reads the current axis fault, calculates a new
 * tilt-axis value from the four readings, writes it to the instrument, and reads the fault again.
 * It then records the end time, shows the result and moves to report generation. State-change
 * events are raised through the owning state handler.
 */
using System;
using Atlas.Common;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Settings;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Calibration
{
  public class Tilt
  {
    private readonly CalibrationStateHandler _stateHandler;
    private readonly CalibrationMeasureData _measureData;
    private readonly ITotalStation _totalStation;
    private readonly ICalibrationFormsInteraction _formsInteraction;

    public Tilt( CalibrationStateHandler stateHandler, CalibrationMeasureData measureData, ITotalStation totalStation, ICalibrationFormsInteraction formsInteraction )
    {
      _formsInteraction = formsInteraction;
      _totalStation = totalStation;
      _measureData = measureData;
      _stateHandler = stateHandler;
    }
    /// <summary>
    /// Only advances to the first face-1 reading; nothing is measured here.
    /// </summary>
    public void ShowInformation()
    {
      _measureData.State = CalibrationState.TiltMeasureFace1Time1;
      _stateHandler.FireMeasuringMessageChangedHelper( MeasuringMessageType.StateChangedWithLongerPause );
    }

    public void MeasureFace1Time1()
    {
      _measureData.TiltMeasureFace1Time1 = MeasureAndChangeFace();
      // A rejected reading is still stored, then overwritten on the retry; the face was not
      // changed, so the retry happens on the same face.
      if ( !IsAllowedAngle( _measureData.TiltMeasureFace1Time1.Angle.dV ) )
      {
        _formsInteraction.ShowTiltInvalidVerticalAngleError();
        return;
      }

      _measureData.State = CalibrationState.TiltMeasureFace2Time1;
      _stateHandler.FireMeasuringMessageChangedHelper( MeasuringMessageType.StateChangedWithLongerPause );
    }

    public void MeasureFace2Time1()
    {
      _measureData.TiltMeasureFace2Time1 = MeasureAndChangeFace();
      if ( !IsAllowedAngle( _measureData.TiltMeasureFace2Time1.Angle.dV ) )
      {
        _formsInteraction.ShowTiltInvalidVerticalAngleError();
        return;
      }

      _measureData.State = CalibrationState.TiltMeasureFace1Time2;
      _stateHandler.FireMeasuringMessageChangedHelper( MeasuringMessageType.StateChangedWithLongerPause );
    }

    public void MeasureFace1Time2()
    {
      _measureData.TiltMeasureFace1Time2 = MeasureAndChangeFace();
      if ( !IsAllowedAngle( _measureData.TiltMeasureFace1Time2.Angle.dV ) )
      {
        _formsInteraction.ShowTiltInvalidVerticalAngleError();
        return;
      }

      _measureData.State = CalibrationState.TiltMeasureFace2Time2;
      _stateHandler.FireMeasuringMessageChangedHelper( MeasuringMessageType.StateChangedWithLongerPause );
    }

    public void MeasureFace2Time2()
    {
      _measureData.TiltMeasureFace2Time2 = MeasureAndChangeFace();
      if ( !IsAllowedAngle( _measureData.TiltMeasureFace2Time2.Angle.dV ) )
      {
        _formsInteraction.ShowTiltInvalidVerticalAngleError();
        return;
      }

      // The old fault must be read before SaveTiltCalibration, and the new one after it, so the
      // result shows both sides of the change.
      ReadAngleAxisFaultOld();

      CalculateResult();

      SaveTiltCalibration();

      ReadAngleAxisFaultNew();

      // The end time uses local time.
      _measureData.EndTime = DateTime.Now;

      _formsInteraction.ShowTiltCalibrationResult( _measureData );

      _measureData.State = CalibrationState.CalibrationFinishedGenerateReport;
      _stateHandler.FireMeasuringMessageChangedHelper( MeasuringMessageType.StateChangedWithLongerPause );
    }

    /// <summary>
    /// Reads the raw angle and changes face only when the vertical angle is allowed. The caller
    /// repeats the check to decide whether to advance.
    /// </summary>
    private TMC_GET_ANGLE_2 MeasureAndChangeFace()
    {
      TMC_GET_ANGLE_2 measuredAngle = _totalStation.GetAngle2Raw();

      if ( IsAllowedAngle( measuredAngle.Angle.dV ) )
      {
        _totalStation.ChangeFace();
      }

      return measuredAngle;
    }

    /// <summary>
    /// Returns false only for angles strictly inside either open band; values on a band edge count
    /// as allowed. For example, 1.5 rad is rejected and 0.5 rad is allowed.
    /// </summary>
    private bool IsAllowedAngle( double verticalAngleInRadians )
    {
      if (
        ( verticalAngleInRadians > 1.0995574287564276 && verticalAngleInRadians < 2.0420352248333655 )
        || ( verticalAngleInRadians > 4.241150082346221 && verticalAngleInRadians < 5.183627878423159 )
        )
        return false;

      return true;
    }

    private void ReadAngleAxisFaultOld()
    {
      _measureData.TiltOldAngleAxisFault = _totalStation.GetAngleAxisFault();
    }

    /// <summary>
    /// Combines the two face-1 and two face-2 readings in a fixed argument order, first round
    /// before second.
    /// </summary>
    private void CalculateResult()
    {
      CalibrationCalculator calculator = new CalibrationCalculator();
      _measureData.TiltCalculatedSrvTiltAxis
        = calculator.CalculateSrvTiltAxis( _measureData.TiltMeasureFace1Time1, _measureData.TiltMeasureFace2Time1, _measureData.TiltMeasureFace1Time2,
                                           _measureData.TiltMeasureFace2Time2 );
    }

    private void SaveTiltCalibration()
    {
      _totalStation.SetCalibrationSrvTiltAxis( _measureData.TiltCalculatedSrvTiltAxis );
    }

    private void ReadAngleAxisFaultNew()
    {
      _measureData.TiltNewAngleAxisFault = _totalStation.GetAngleAxisFault();
    }

    /// <summary>
    /// Adds five entries: the information screen and the four readings. Both face-1 readings share
    /// one name, as do both face-2 readings. The report state gets no entry here.
    /// </summary>
    public void CreateStateInfos( StateInfoCollection stateInfos )
    {
      var nl = Environment.NewLine;
      stateInfos.Add( new StateInfo()
      {
        State = ( int ) CalibrationState.TiltShowInformation,
        StateName = Resources.TILT_CALIBRATION,
        LongInfo = Resources.TILT_CALIBRATION_INFORMATION + ":" + nl
                   + nl + "- " + Resources.TILTING_AXIS_ERROR + "." + nl
                   + nl + Resources.CALIBRATION_REQUIREMENTS + ":" + nl
                   + nl + "- " + Resources.CALIBRATION_INFORMATION_TILT_POSITION + nl
                   + "- " + Resources.CALIBRATION_INFORMATION_AIMING + nl + nl
                   + Resources.CALIBRATION_INFORMATION_TWO_MEASUREMENTS_REQUIRED,
        ButtonText = Resources.PROCEED,
        Image = Resources._14b,
        ImageHeight = Resources._14b.Height.ToMaybe()
      } );

      stateInfos.Add( new StateInfo()
      {
        State = ( int ) CalibrationState.TiltMeasureFace1Time1,
        StateName = Resources.TILT_MEASURE_FACE_1,
        LongInfo = Resources.MEASURE_FACE_1_INFORMATION + nl + nl + Resources.CALIBRATION_AIM_AND_MEASURE,
        ButtonText = Resources.PERFORM_MEASURE,
        Image = Resources._15a,
      } );

      stateInfos.Add( new StateInfo()
      {
        State = ( int ) CalibrationState.TiltMeasureFace2Time1,
        StateName = Resources.TILT_MEASURE_FACE_2,
        LongInfo = Resources.MEASURE_FACE_2_INFORMATION + nl + nl + Resources.CALIBRATION_AIM_AND_MEASURE_AT_SAME_TARGET,
        ButtonText = Resources.PERFORM_MEASURE,
        Image = Resources._15a,
      } );

      stateInfos.Add( new StateInfo()
      {
        State = ( int ) CalibrationState.TiltMeasureFace1Time2,
        StateName = Resources.TILT_MEASURE_FACE_1,
        LongInfo = Resources.MEASURE_FACE_1_AGAIN_INFORMATION + nl + nl + Resources.CALIBRATION_AIM_AND_MEASURE_AT_SAME_TARGET,
        ButtonText = Resources.PERFORM_MEASURE,
        Image = Resources._15a,
      } );

      stateInfos.Add( new StateInfo()
      {
        State = ( int ) CalibrationState.TiltMeasureFace2Time2,
        StateName = Resources.TILT_MEASURE_FACE_2,
        LongInfo = Resources.MEASURE_FACE_2_AGAIN_INFORMATION + nl + nl + Resources.CALIBRATION_AIM_AND_MEASURE_AT_SAME_TARGET,
        ButtonText = Resources.PERFORM_MEASURE,
        Image = Resources._15a,
      } );
    }


  }
}
