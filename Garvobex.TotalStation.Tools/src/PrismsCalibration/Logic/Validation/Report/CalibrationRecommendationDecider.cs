/*
 * Turns average horizontal and vertical deviations into a recommendation using symmetric limits:
 * beyond ±300 a service, beyond ±30 a calibration, otherwise an OK message. Both limits are
 * strict, so exactly 30 or 300 does not trip them. The report passes these values in arcseconds.
 */
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Validation.Report
{
    public class CalibrationRecommendationDecider
    {
        private readonly double _averageHorizontalDeviation;
        private readonly double _averageVerticalDeviation;
        private bool ServiceShouldBeRecommended => _averageHorizontalDeviation > 300 || _averageHorizontalDeviation < -300 || _averageVerticalDeviation > 300 || _averageVerticalDeviation < -300;
        private bool CalibrationShouldBeRecommended => _averageHorizontalDeviation > 30 || _averageHorizontalDeviation < -30 || _averageVerticalDeviation > 30 || _averageVerticalDeviation < -30;

        public CalibrationRecommendationDecider(double averageHorizontalDeviation, double averageVerticalDeviation)
        {
            _averageVerticalDeviation = averageVerticalDeviation;
            _averageHorizontalDeviation = averageHorizontalDeviation;
        }

        public bool ShouldRecommendCalibration() => CalibrationShouldBeRecommended;

        public bool ShouldRecommendService() => ServiceShouldBeRecommended;

        public string GetRecommendationMessage()
        {
            // Service is tested first because any value beyond 300 is also beyond 30; for example,
            // horizontal 350 and vertical 0 give the service message, not the calibration one.
            if (ServiceShouldBeRecommended)
            {
                return Resources.AVERAGE_DEVIATION_TOO_LARGE + " " + Resources.RECOMMEND_SERVICE;
            }
            else if (CalibrationShouldBeRecommended)
            {
                return Resources.AVERAGE_DEVIATION_TOO_LARGE + " " + Resources.RECOMMEND_CALIBRATION;
            }

            return Resources.VALIDATION_DEVIATION_OK;
        }
    }
}
