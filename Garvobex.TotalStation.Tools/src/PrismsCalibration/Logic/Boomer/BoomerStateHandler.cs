/*
 * Runs the Boomer calibration as a state machine where each OnMeasure call performs one step on
 * the shared _measureData. The steps are bubble check, rear laser, front laser, console, rear
 * prism, front prism, optional extra points and finish. The front-laser step corrects orientation
 * from both laser points. If their vertical angle is too large, it sends the run back to the rear
 * laser. The console step derives a rig centre point, and every later prism and extra point is
 * stored relative to it. That makes the step order a requirement.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Text;
using Atlas.Common.ManagerUtils;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.PrismsCalibration.Forms;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.Properties;
using AcMath = Atlas.Common.AcMath;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Boomer
{
  public class BoomerStateHandler : CalibrationStateHandlerBase<BoomerMeasureData>
  {
    private readonly BoomerSettings _settings;
    private readonly MeasureMode _measureMode;

    public BoomerStateHandler( IInvokeHandler invokeHandler, ITotalStation totalStation, ILogger logger, BoomerSettings settings, bool enableExtraMeasureses,
                               MeasureMode measureMode ) : base( invokeHandler, totalStation, logger )
    {
      _measureMode = measureMode;
      _settings = settings;
      // CreateStateInfos reads this flag to decide whether an ExtraMeasures entry is listed.
      _measureData.EnableExtraMeasures = enableExtraMeasureses;
    }

    public override bool IsInFinishedState => _measureData.State == BoomerState.MeasureFinished;

    protected override void OnMeasure()
    {
      // Each call performs exactly one step; a step either advances State or leaves it unchanged
      // so the user repeats it.
      switch ( _measureData.State )
      {
        case BoomerState.CheckBubble:
          CheckBubble();
          break;
        case BoomerState.RearLaser:
          RearLaser();
          break;
        case BoomerState.FrontLaser:
          FrontLaser();
          break;
        case BoomerState.Console:
          Console();
          break;
        case BoomerState.RearPrism:
          RearPrism();

          break;
        case BoomerState.FrontPrism:
          FrontPrism();

          break;
        case BoomerState.ExtraMeasures:
          ExtraMeasures();
          break;
        case BoomerState.MeasureFinished:
          // In the finished state a further measure request exports the file instead of measuring.
          ExportToFile();
          break;
        default:
          throw new ApplicationException( "Unknown state." );
      }
    }

    /// <summary>
    /// Measures one extra point, then shows every extra point so far in a dialog. The state stays
    /// ExtraMeasures unless the user declines more points, so each later call adds another point.
    /// </summary>
    private void ExtraMeasures()
    {
      // Extra points always use the mini prism type, whatever the Boomer settings say.
      var prismSettings = new PrismSettings( BAP_PRISMTYPE.BAP_PRISMTYPE_MINI );

      var extraMeasurePoint = _totalStation.MeasurePoint( prismSettings );

      // The point is stored relative to the rig centre; for example, (6,3,4) measured with centre
      // (5,3,4) is stored as (1,0,0).
      extraMeasurePoint = extraMeasurePoint - _measureData.RigCentrePoint;

      _measureData.ExtraMeasures.Add( extraMeasurePoint );

      FireMeasuringMessageChanged( MeasuringMessageType.StateChanged );

      StringBuilder sb = new StringBuilder();
      for ( int i = 0; i < _measureData.ExtraMeasures.Count; i++ )
      {
        // Numbering starts at 1, so the first stored point is shown as "Measure number 1".
        sb.AppendLine( "Measure number " + ( i + 1 ) + " (X, Y, Z)" );
        sb.AppendLine( _measureData.ExtraMeasures[ i ].X.ToString( CultureInfo.InvariantCulture ) );
        sb.AppendLine( _measureData.ExtraMeasures[ i ].Y.ToString( CultureInfo.InvariantCulture ) );
        sb.AppendLine( _measureData.ExtraMeasures[ i ].Z.ToString( CultureInfo.InvariantCulture ) );
        sb.AppendLine();
      }

      ExtraMeasuresDialog dialog = new ExtraMeasuresDialog();
      dialog.SetMessage( sb.ToString() );


      // The dialog is shown through the invoke handler, and MakeMoreExtraMeasures is read after
      // ShowDialog returns.
      _invokeHandler.Invoke( () => { dialog.ShowDialog(); } );

      if ( !dialog.MakeMoreExtraMeasures )
      {
        //We are done
        _measureData.State = BoomerState.MeasureFinished;
        return;
      }
    }

    private void FrontPrism()
    {
      _measureData.FrontPrism = _totalStation.MeasurePoint( _settings.PrismSettingsAttachedPrism );
      // This needs RigCentrePoint from the Console step; that step runs earlier in the sequence,
      // so the value is set.
      _measureData.FrontPrism = _measureData.FrontPrism - _measureData.RigCentrePoint;
      // The extra-measure step is entered only when enabled; otherwise the run goes straight to
      // finished.
      _measureData.State = _measureData.EnableExtraMeasures ? BoomerState.ExtraMeasures : BoomerState.MeasureFinished;
      FireMeasuringMessageChanged( MeasuringMessageType.StateChanged );
    }

    private void RearPrism()
    {
      _measureData.RearPrism = _totalStation.MeasurePoint( _settings.PrismSettingsAttachedPrism );
      _measureData.RearPrism = _measureData.RearPrism - _measureData.RigCentrePoint;
      _measureData.State = BoomerState.FrontPrism;
      FireMeasuringMessageChanged( MeasuringMessageType.StateChanged );
    }

    /// <summary>
    /// Measures the console target and builds the rig centre from the console's X and the front
    /// laser's Y and Z. For example, console (5,1,2) and front laser (0,3,4) give centre (5,3,4).
    /// </summary>
    private void Console()
    {
      _measureData.Console = _totalStation.MeasurePoint( _settings.PrismSettingsConsole );
      // FrontLaser here is the value after the orientation adjustment made in the front-laser
      // step.
      AcMath.AcPoint rigCentrePoint = new AcMath.AcPoint() { X = _measureData.Console.X, Y = _measureData.FrontLaser.Y, Z = _measureData.FrontLaser.Z };
      _measureData.RigCentrePoint = rigCentrePoint;

      _measureData.State = BoomerState.RearPrism;
      FireMeasuringMessageChanged( MeasuringMessageType.StateChanged );
    }

    /// <summary>
    /// The next state is chosen inside CheckVerticalAngle, and the state-changed event fires
    /// whether the check passed or not.
    /// </summary>
    private void FrontLaser()
    {
      MeasureSecondLaserPoint();

      CheckVerticalAngle();

      FireMeasuringMessageChanged( MeasuringMessageType.StateChanged );
    }

    /// <summary>
    /// Checks the vertical angle of the line from the rear to the front laser point, in degrees. If
    /// the absolute value exceeds the margin, it shows a message and returns to RearLaser so both
    /// lasers are measured again. Otherwise it moves on to Console. For example, -0.7° against a
    /// margin of 0.5 fails and is shown as "(-0.700°)".
    /// </summary>
    private void CheckVerticalAngle()
    {
      double angle = AcMath.AcCalculations3D.GetVerticalAngleBetweenPoints( _measureData.RearLaser, _measureData.FrontLaser );
      angle = AcMath.AcCalculations2D.ConvertToDegrees( angle );
      double validErrorMarginOnLaserAngleInDegrees;
      if (  _measureMode == MeasureMode.Secondary2DTemp )
      {
        validErrorMarginOnLaserAngleInDegrees = 0.5 ;
      }
      else
      {
        validErrorMarginOnLaserAngleInDegrees = _settings.ValidErrorMarginOnLaserAngleInDegrees;
      }
      
      // An angle exactly equal to the margin still passes.
      if ( System.Math.Abs( angle ) > validErrorMarginOnLaserAngleInDegrees )
      {
        _invokeHandler.Invoke( () =>
        {
          System.Windows.Forms.MessageBox.Show( string.Format( Resources.MSG_VERTICAL_ANGLE_TO_LARGE,
                                                               "(" + angle.ToString( "0.000", CultureInfo.InvariantCulture ) + "°)" ) );
        } );

        _measureData.State = BoomerState.RearLaser;
        return;
      }

      _measureData.State = BoomerState.Console;
    }

    /// <summary>
    /// Measures the front laser, then lets the toolbox adjust both laser points by reference. The
    /// adjusted values replace the stored ones, so the angle check and the rig centre both use
    /// them.
    /// </summary>
    private void MeasureSecondLaserPoint()
    {
      _measureData.FrontLaser = _totalStation.MeasurePoint( _settings.PrismSettingsFrontLaser );
      AcMath.AcPoint rearLaserPoint = _measureData.RearLaser;
      AcMath.AcPoint frontLaserPoint = _measureData.FrontLaser;
      _toolbox.AdjustOrientationAngleAccordingToMeasuredPoints( ref rearLaserPoint, ref frontLaserPoint );
      _measureData.RearLaser = rearLaserPoint;
      _measureData.FrontLaser = frontLaserPoint;
    }

    /// <summary>
    /// The rear laser point is stored as measured; it is checked only once the front laser exists.
    /// </summary>
    private void RearLaser()
    {
      _measureData.RearLaser = _totalStation.MeasurePoint( _settings.PrismSettingsRearLaser );
      _measureData.State = BoomerState.FrontLaser;
      FireMeasuringMessageChanged( MeasuringMessageType.StateChanged );
    }


    /// <summary>
    /// If the instrument's inclination is acceptable, the run moves to the rear laser with a longer
    /// pause. Otherwise an error is raised and the state stays at CheckBubble so the check can be
    /// retried.
    /// </summary>
    private void CheckBubble()
    {
      if ( _totalStation.IsInclinationOk( LogMode.WARN_ON_TILT_EXCEEDS_COMP ) )
      {
        _measureData.State = BoomerState.RearLaser;
        FireMeasuringMessageChanged( MeasuringMessageType.StateChangedWithLongerPause );
      }
      else
      {
        FireMeasuringMessageChanged( MeasuringMessageType.Error,
                                     new UserFriendlyErrorMessage( Resources.NOT_UPRIGHT_MESSAGE, true ) );
      }
    }

    /// <summary>
    /// Adds one entry per step in execution order, each keyed by the state's integer value. The
    /// selection coordinates mark the target on the BoomerXE3 image.
    /// </summary>
    protected override void CreateStateInfos()
    {
      StateInfos.Add( new StateInfo()
      {
        State = ( int )BoomerState.CheckBubble,
        StateName = Resources.CHECK_BUBBLE,
        LongInfo = Resources.BUBBLE_CONTROL_WILL_BE_PERFORMED,
        ButtonText = Resources.CHECK_BUBBLE,
        Image = Resources.TotalStationImage
      } );
      StateInfos.Add( new StateInfo()
      {
        State = ( int )BoomerState.RearLaser,
        StateName = Resources.REAR_LASER,
        LongInfo = Resources.AIM_AT_REAR_LASER_TAPE,
        Image = Resources.BoomerXE3,
        ImageSelectionCoordinate = new Point( 195, 131 ),
        ShowSelection = true,
        HelpImage = Resources.Laser_rear
      } );
      StateInfos.Add( new StateInfo()
      {
        State = ( int )BoomerState.FrontLaser,
        StateName = Resources.FRONT_LASER,
        LongInfo = Resources.AIM_AT_FRONT_LASER_TAPE,
        Image = Resources.BoomerXE3,
        ImageSelectionCoordinate = new Point( 20, 163 ),
        ShowSelection = true,
        HelpImage = Resources.Laser_front
      } );
      StateInfos.Add( new StateInfo()
      {
        State = ( int )BoomerState.Console,
        StateName = Resources.CONSOLE,
        LongInfo = Resources.AIM_AT_CONSOLE_TAPE_FOR_BOOM_TWO,
        Image = Resources.BoomerXE3,
        ImageSelectionCoordinate = new Point( 261, 150 ),
        ImageSelectionDiameter = 26,
        ShowSelection = true,
        HelpImage = Resources.Console_left
      } );

      StateInfos.Add( new StateInfo()
      {
        State = ( int )BoomerState.RearPrism,
        StateName = Resources.REAR_PRISM,
        LongInfo = Resources.AIM_AT_REAR_RIG_PRISM,
        Image = Resources.BoomerXE3,
        ImageSelectionCoordinate = new Point( 390, 127 ),
        ShowSelection = true,
      } );

      StateInfos.Add( new StateInfo()
      {
        State = ( int )BoomerState.FrontPrism,
        StateName = Resources.FRONT_PRISM,
        LongInfo = Resources.AIM_AT_FRONT_RIG_PRISM,
        Image = Resources.BoomerXE3,
        ImageSelectionCoordinate = new Point( 362, 115 ),
        ShowSelection = true
      } );

      // This entry exists only when extra measures are enabled, matching the transition in
      // FrontPrism.
      if ( _measureData.EnableExtraMeasures )
      {
        StateInfos.Add( new StateInfo()
        {
          State = ( int )BoomerState.ExtraMeasures,
          StateName = Resources.EXTRA_MEASURES,
          LongInfo = Resources.EXTRA_MEASURES,
          Image = Resources.BoomerXE3
        } );
      }

      StateInfos.Add( new StateInfo()
      {
        State = ( int )BoomerState.MeasureFinished,
        StateName = Resources.MEASURE_FINISHED,
        LongInfo = Resources.CREATE_PARAMETER_FILE,
        ButtonText = Resources.CREATE_PARAMETER_FILE + "...",
        Image = Resources.BoomerXE3
      } );
    }
  }
}
