namespace Garvobex.TotalStation.Lib.GeoCom.TotalStation {

    /// <summary>
    /// Defines the search area for the target.
    /// The search area has the form of a window centered at the direction to the target point in the horizontal
    /// and vertical axes in the user defined angle unit.
    /// </summary>
    public class SearchWindow {
        /// <summary>
        /// Center angles and ranges are copied as they are into AUT_SEARCH_AREA by
        /// SearchWindowForPrism, with no unit conversion.
        /// </summary>
        public double CenterHorizontalAngle { get; set; }

        public double CenterVerticalAngle { get; set; }

        public double HorizontalRange { get; set; }

        public double VerticalRange { get; set; }
    }
}
