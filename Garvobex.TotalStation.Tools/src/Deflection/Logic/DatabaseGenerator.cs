/*
 * Writes deflection tables for every finished measure series to a file as lines of the form key =
 * value. ExportToFile fills one buffer, first with the lines for the boom prism and then with
 * those for the feed prism. For each prism type, every series is curve fitted on a copy, and each
 * boom/feed cell gives one line. The finished text goes to the injected IDatabaseFileCreator
 * together with the file header.
 */
namespace Garvobex.TotalStation.Tools.Deflection.Logic
{
    using System.Text;
    using Garvobex.TotalStation.Lib.Common;
    using Garvobex.TotalStation.Tools.Deflection.Model;

    public class DatabaseGenerator
    {
        private readonly IDatabaseFileCreator _databaseFileCreator;

        public DatabaseGenerator(IDatabaseFileCreator databaseFileCreator)
        {
            _databaseFileCreator = databaseFileCreator;
        }

        public void ExportToFile(string filePath, MeasureData measureData, FileHeader fileHeader)
        {
            var sb = new StringBuilder();

            BuildPrismTypeParameters(sb, measureData, PrismType.Boom);
            BuildPrismTypeParameters(sb, measureData, PrismType.Feed);

            _databaseFileCreator.CreateFile(filePath, sb.ToString(), fileHeader);
        }

        private static void BuildPrismTypeParameters(StringBuilder sb, MeasureData measureData, PrismType prismType)
        {
            var prismTypeString = prismType == PrismType.Boom ? "DBI_CC_DOWNCOMP_TABLE_BOOM_BP" : "DBI_CC_DOWNCOMP_TABLE_FEED_BP";
            foreach (var rhsMeasureSeries in measureData.FinishedSeriesList)
            {
                // Fitting works on a copy because CurveFitMeasures overwrites Z values in place,
                // and the stored series must keep its raw readings.
                var curveFittedMeasures = rhsMeasureSeries.Measures.Copy();
                curveFittedMeasures.CurveFitMeasures();

                var boomPositionCount = curveFittedMeasures.Count;
                for (var boomIndex = 0; boomIndex < boomPositionCount; boomIndex++)
                {
                    var feedPositionCount = curveFittedMeasures[boomIndex].Count;
                    for (var feedIndex = 0; feedIndex < feedPositionCount; feedIndex++)
                    {
                        var feedRhsPositionIndex = GetFeedPositionIndex(feedIndex, rhsMeasureSeries.RhsUsage);
                        // This is the fitted Z at cell [0][0] minus the fitted Z at this cell, so
                        // the first cell always gives 0.
                        var deflection = curveFittedMeasures.GetDeflectionAtIndex(boomIndex, feedIndex, prismType);

                        sb.Append(prismTypeString);
                        // The first number is one-based and follows the prefix with no space. For
                        // example, boom row 0, series boom index 2 and feed 3 with Full usage give
                        // "DBI_CC_DOWNCOMP_TABLE_BOOM_BP1 2 8 = ".
                        sb.Append($"{boomIndex + 1} ");
                        sb.Append($"{rhsMeasureSeries.BoomIndex} ");
                        sb.Append($"{feedRhsPositionIndex} = ");

                        // The invariant culture keeps a dot as the decimal separator on any
                        // machine locale, so 0.0012 is written as "1.200000E-003".
                        sb.AppendLine(deflection.ToString("E", System.Globalization.CultureInfo.InvariantCulture));
                    }
                }
            }
        }

        /// <summary>
        /// Shifts the feed index by RHS usage: None adds 0, Full adds 5 and Empty adds 10. For
        /// example, feed index 2 with Empty gives 12.
        /// </summary>
        private static int GetFeedPositionIndex(int feedIndex, RhsUsage rhsUsage)
        {
            var feedPosition = feedIndex;
            if (rhsUsage == RhsUsage.Full)
            {
                feedPosition = feedPosition + 5;
            }
            else if (rhsUsage == RhsUsage.Empty)
            {
                feedPosition = feedPosition + 10;
            }

            return feedPosition;
        }
    }
}
