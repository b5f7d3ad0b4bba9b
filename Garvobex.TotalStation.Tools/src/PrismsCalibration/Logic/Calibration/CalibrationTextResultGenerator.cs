/*
 * Builds report content from CalibrationMeasureData: single-cell rows with before/after error
 * values for the combined and tilt calibrations, plus label/value rows for operator, location,
 * times and instrument. Angles are held in radians, converted to gon, formatted with four decimals
 * and suffixed with " gon". Each Get...TextResult method builds the same rows as its
 * Get...RowsResult counterpart and joins them into one string, passing a tab as the separator.
 */
using System.Collections.Generic;
using Atlas.Common.Extensions;
using Atlas.Common.Reporting.DataStructures.Tabular;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Calibration
{
	public class CalibrationTextResultGenerator
	{
		private readonly RowConversion _rowConversion = new RowConversion();

		private const string Unit = " gon";

		public string GetCombinedTextResult(CalibrationMeasureData measureData)
		{
			var cRes = GetCombinedRowsResult(measureData);
			return _rowConversion.ConvertToSingleString(cRes, "\t");
		}

		/// <summary>
		/// Rows follow a fixed order: title, blank, then four blocks of heading, before and after,
		/// with blank rows between blocks. Before values come from the Old snapshots and after
		/// values from the New snapshots, so both must be filled before this is called.
		/// </summary>
		public List<Row> GetCombinedRowsResult(CalibrationMeasureData measureData)
		{
			var cRes = new List<Row>();
			cRes.Add(new Row(Resources.COMBINED_CALIBRATION_UPDATED));
			cRes.Add(new Row());

			cRes.Add(new Row(Resources.COMPENSATOR_LONGITUDINAL_INDEX_ERROR + ":"));
			// Only the first of the two incline index snapshots is reported. Example: an LIndex of
			// 0.0001 rad is about 0.006366 gon, so the row reads the localized Before label
			// followed by ": 0.0064 gon".
			cRes.Add(new Row(Resources.BEFORE + ": " +
				ToStringWithFourDecimals(TsMath.RadiansToGon(measureData.CombinedOldInclineIndexError1.LIndex)) + Unit));
			cRes.Add(new Row(Resources.AFTER + ": " +
				ToStringWithFourDecimals(TsMath.RadiansToGon(measureData.CombinedNewInclineIndexError1.LIndex)) + Unit));

			cRes.Add(new Row());
			cRes.Add(new Row(Resources.COMPENSATOR_TRANSVERSAL_INDEX_ERROR + ":"));
			cRes.Add(new Row(Resources.BEFORE + ": " +
				ToStringWithFourDecimals(TsMath.RadiansToGon(measureData.CombinedOldInclineIndexError1.QIndex)) + Unit));
			cRes.Add(new Row(Resources.AFTER + ": " +
				ToStringWithFourDecimals(TsMath.RadiansToGon(measureData.CombinedNewInclineIndexError1.QIndex)) + Unit));	

			cRes.Add(new Row());
			cRes.Add(new Row(Resources.VERTICAL_INDEX_ERROR + ":"));
			cRes.Add(new Row(Resources.BEFORE + ": " +
				ToStringWithFourDecimals(TsMath.RadiansToGon(measureData.CombinedOldVIndexError.VIndex)) + Unit));
			cRes.Add(new Row(Resources.AFTER + ": " +
				ToStringWithFourDecimals(TsMath.RadiansToGon(measureData.CombinedNewVIndexError.VIndex)) + Unit));	

			cRes.Add(new Row());
			cRes.Add(new Row(Resources.HORIZONTAL_COLLIMATION_ERROR + ":"));
			cRes.Add(new Row(Resources.BEFORE + ": " +
				ToStringWithFourDecimals(TsMath.RadiansToGon(measureData.CombinedOldCollimationError.HzCol)) + Unit));
			cRes.Add(new Row(Resources.AFTER + ": " +
				ToStringWithFourDecimals(TsMath.RadiansToGon(measureData.CombinedNewCollimationError.HzCol)) + Unit));

			return cRes;
		}

		public string GetTiltTextResult(CalibrationMeasureData measureData)
		{
			var tRes = GetTiltRowsResult(measureData);
			return  _rowConversion.ConvertToSingleString(tRes, "\t");
		}

		public List<Row> GetTiltRowsResult(CalibrationMeasureData measureData)
		{
			var tRes = new List<Row>();
			tRes.Add(new Row(Resources.TILT_CALIBRATION_UPDATED));
			tRes.Add(new Row());
			tRes.Add(new Row(Resources.TILTING_AXIS_ERROR + ":"));
			tRes.Add(new Row(Resources.BEFORE + ": " +
				ToStringWithFourDecimals(TsMath.RadiansToGon(measureData.TiltOldAngleAxisFault.AxisFault)) + Unit));
			tRes.Add(new Row(Resources.AFTER + ": " +
				ToStringWithFourDecimals(TsMath.RadiansToGon(measureData.TiltNewAngleAxisFault.AxisFault)) + Unit));

			return tRes;
		}

		public List<Row> GetGeneralInformation(CalibrationMeasureData measureData)
		{
			// general information
			var rows = new List<Row>();

			// Unlike the result rows, these rows have two cells, a label and a value, and the
			// times are written in ISO 8601 form.
			rows.Add(new Row(Resources.OPERATOR_NAME, measureData.OperatorName));
			rows.Add(new Row(Resources.LOCATION, measureData.Location));
			rows.Add(new Row(Resources.START_TIME, measureData.StartTime.ToIso8601DateTime()));
			rows.Add(new Row(Resources.END_TIME, measureData.EndTime.ToIso8601DateTime()));
			
			return rows;
		}

		public List<Row> GetTotalStationInformation(CalibrationMeasureData measureData)
		{
			var rows = new List<Row>();
			rows.Add(new Row(Resources.INSTRUMENT_NAME, measureData.InitInstrumentName));
			rows.Add(new Row(Resources.SERIAL_NUMBER, measureData.InitInstrumentNumber.ToStringInvariant()));
			rows.Add(new Row(Resources.SOFTWARE_VERSION, measureData.InitSoftwareVersion.VersionText));

			return rows;
		}

		/// <summary>
		/// The "#0.0000" pattern keeps at least one integer digit and exactly four decimals, so 0.5
		/// gives "0.5000" and 0.00126 gives "0.0013". It formats with the current culture, so the
		/// decimal separator may be a comma.
		/// </summary>
		private string ToStringWithFourDecimals(double value)
		{
			return value.ToString("#0.0000");
		}
	}
}
