/*
 * Writes the Boomer prism calibration values as text parameter lines. The base exporter calls
 * BuildMeasureDataString with the collected measure data and GetPrismSettings for the attached
 * prism. The exporter emits four calibration-status lines whose value depends on the measure mode.
 * It then emits six coordinate lines (front prism X, Y, Z, then rear prism X, Y, Z) for each of
 * four boom indices.
 */
using System;
using System.Globalization;
using System.Text;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Settings;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Boomer
{
  public class BoomerFileExporter : RigPrismFileExporterBase
  {
    /// <summary>
    /// Fixed at construction; it picks the status value written to every status line.
    /// </summary>
    private readonly MeasureMode _measureMode;
    private readonly IApplicationSettings _applicationSettings;

    public BoomerFileExporter( MeasureMode measureMode, IApplicationSettings applicationSettings, IDatabaseFileCreator databaseFileCreator)  : base( databaseFileCreator )
    {
      _measureMode = measureMode;
      _applicationSettings = applicationSettings;
    }

    protected override PrismSettings GetPrismSettings()
    {
      return _applicationSettings.Boomer.PrismSettingsAttachedPrism;
    }

    protected override void BuildMeasureDataString( StringBuilder sb, IMeasureData measureData )
    {
      // The cast throws InvalidCastException if any other IMeasureData is passed in.
      BoomerMeasureData rigMeasureData = (BoomerMeasureData)measureData;

      // Secondary2D writes "0" and every other mode writes "2"; the same value goes on all four
      // status lines.
      string statusCalib =
        _measureMode == MeasureMode.Secondary2D
          ? "0"
          : "2";

      sb.AppendLine( "DBI_CC_TSN_STATUS_CALIB_UNRELIABLE 0 0 = " + statusCalib );
      sb.AppendLine( "DBI_CC_TSN_STATUS_CALIB_UNRELIABLE 1 0 = " + statusCalib );
      sb.AppendLine( "DBI_CC_TSN_STATUS_CALIB_UNRELIABLE 2 0 = " + statusCalib );
      sb.AppendLine( "DBI_CC_TSN_STATUS_CALIB_UNRELIABLE 3 0 = " + statusCalib );

      // Indices 0 to 3 inclusive produce 4 × 6 = 24 coordinate lines, and every boom gets the same
      // two prism points.
      for ( int boomIndex = 0; boomIndex <= 3; boomIndex++ )
      {
        //Prism ends
        BuildPrismCoordinateLine( sb, boomIndex, 0, rigMeasureData.FrontPrism.X );
        BuildPrismCoordinateLine( sb, boomIndex, 1, rigMeasureData.FrontPrism.Y );
        BuildPrismCoordinateLine( sb, boomIndex, 2, rigMeasureData.FrontPrism.Z );
        BuildPrismCoordinateLine( sb, boomIndex, 3, rigMeasureData.RearPrism.X );
        BuildPrismCoordinateLine( sb, boomIndex, 4, rigMeasureData.RearPrism.Y );
        BuildPrismCoordinateLine( sb, boomIndex, 5, rigMeasureData.RearPrism.Z );
      }
    }

    /// <summary>
    /// Builds one line as "DBI_CC_TSN_RIG_PRISM_COORDINATES &lt;boom&gt; &lt;param&gt; =
    /// &lt;value&gt;", terminated by the platform newline.
    /// </summary>
    private void BuildPrismCoordinateLine( StringBuilder sb, int boomIndex, int parameterNumber, double parameterValue )
    {
      // The value is rounded to millimetre-level precision before formatting, so 1.23456 becomes
      // 1.235.
      parameterValue = Math.Round( parameterValue, 3 );
      sb.Append( "DBI_CC_TSN_RIG_PRISM_COORDINATES " );
      sb.Append( boomIndex );
      sb.Append( " " );
      sb.Append( parameterNumber );
      sb.Append( " = " );
      // The "E" format with the invariant culture gives six fraction digits and a three-digit
      // exponent, so 1.235 is written as 1.235000E+000.
      sb.Append( parameterValue.ToString( "E", CultureInfo.InvariantCulture ) );
      sb.Append( Environment.NewLine );
    }
  }
}
