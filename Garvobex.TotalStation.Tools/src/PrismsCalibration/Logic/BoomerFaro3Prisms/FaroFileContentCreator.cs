/*
 * Builds the text of a calibration database file for four booms. The first block has one
 * reliability-status row per boom. The second block has, for each boom, one row for each of X, Y
 * and Z of every given point, and the same point list is written for every boom. Each block is
 * made of CRLF-separated lines ending with a CRLF.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Atlas.Common.AcMath;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.BoomerFaro3Prisms
{
    public static class FaroFileContentCreator
    {
        /// <summary>
        /// Fixed count of booms. Both row generators loop over indexes 0 to 3, however many points
        /// are given.
        /// </summary>
        private const int MaxNumberOfBooms = 4;

        public static string GetDatabaseContent(MeasureMode measureMode, IEnumerable<AcPoint> coordinates)
        {
            return Format(GetCalibrationQualityRows(measureMode)) + Format(GetCalibrationCoordinatesRows(coordinates.ToList()));
        }

        private static IEnumerable<string> GetCalibrationQualityRows(MeasureMode measureMode)
        {
            for (var boomIndex = 0; boomIndex < MaxNumberOfBooms; boomIndex++)
            {
                yield return CreateCalibrationQualityRow(boomIndex, measureMode);
            }
        }

        private static IEnumerable<string> GetCalibrationCoordinatesRows(List<AcPoint> coordinates)
        {
            for (var boomIndex = 0; boomIndex < MaxNumberOfBooms; boomIndex++)
            {
                // Restarts for each boom, so two points give parameters 0 to 5 for each boom, 24
                // rows in all.
                var parameterIndex = 0;
                foreach (var coordinate in coordinates)
                {
                    yield return CreateCoordinateRow(boomIndex, parameterIndex++, coordinate.X);
                    yield return CreateCoordinateRow(boomIndex, parameterIndex++, coordinate.Y);
                    yield return CreateCoordinateRow(boomIndex, parameterIndex++, coordinate.Z);
                }
            }
        }

        private static string CreateCalibrationQualityRow(int boomIndex, MeasureMode measureMode)
        {
            var value = measureMode == MeasureMode.FaroPrisms ? "0" : "2";

            return string.Format("DBI_CC_FARO_STATUS_CALIB_UNRELIABLE {0} 0 = {1}", boomIndex, value);
        }

        private static string CreateCoordinateRow(int boomIndex, int parameterIndex, double value)
        {
            // Rounds to three decimals, then writes in exponent form with six mantissa decimals,
            // so 1.23456 becomes 1.235000E+000.
            var formattedValue = Math.Round(value, 3).ToString("E", CultureInfo.InvariantCulture);

            return string.Format("DBI_CC_FARO_RIG_SPHERE_COORDINATES {0} {1} = {2}", boomIndex, parameterIndex, formattedValue);
        }

        private static string Format(IEnumerable<string> rows)
        {
            // An empty row sequence still gives a lone CRLF.
            return string.Join("\r\n", rows) + "\r\n";
        }
    }
}
