namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.BoomerFaro3Prisms
{
    using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
    using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

    using Garvobex.TotalStation.Lib.Common;
    /// <summary>
    /// Writes the three prism offsets that make up the parameter file. The rear right value comes
    /// from the first instrument position; the second rear right measurement is used only as a
    /// consistency check.
    /// </summary>
    public class BoomerFaro3PrismsFileExporter : DatabaseFileExporterBase
    {
        private readonly MeasureMode _measureMode;

        /// <summary>
        /// Initializes a new instance of the <see cref="BoomerFaro3PrismsFileExporter" /> class.
        /// </summary>
        /// <param name="measureMode">The measure mode.</param>
        /// <param name="databaseFileCreator">The database file creator.</param>
        public BoomerFaro3PrismsFileExporter(MeasureMode measureMode, IDatabaseFileCreator databaseFileCreator)
            : base(databaseFileCreator)
        {
            _measureMode = measureMode;
        }
        /// <summary>
        /// Gets the database content.
        /// </summary>
        /// <param name="measureData">The measure data.</param>
        /// <returns>The database content.</returns>
        protected override string GetDatabaseContent(IMeasureData measureData)
        {
            // Throws InvalidCastException if measure data of any other type is passed in.
            var boomerMeasureData = (BoomerFaro3PrismsMeasureData)measureData;
            // The array order fixes the prism order in the file: left, front right, then rear
            // right.
            return FaroFileContentCreator.GetDatabaseContent(_measureMode,
                new []
                {
                    boomerMeasureData.LeftPrism,
                    boomerMeasureData.FrontRightPrism,
                    boomerMeasureData.RearRightPrism1
                });
        }
    }
}
