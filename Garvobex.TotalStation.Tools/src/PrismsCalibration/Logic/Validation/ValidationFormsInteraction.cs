/*
 * Handles the dialogs of a validation measure: choosing a prism type and showing the result. The
 * result path warns about a short distance or a steep sight and builds a Word report. It then asks
 * CalibrationRecommendationDecider for a recommendation based on the two average deviations and
 * opens a modal result form that carries the text, a traffic light and the report for saving.
 */
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Tools.PrismsCalibration.Forms;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Validation.Report;
using Garvobex.TotalStation.Tools.PrismsCalibration.UserControls;
using Garvobex.TotalStation.Tools.Properties;
using System.Windows.Forms;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Validation
{
    public class ValidationFormsInteraction : IValidationFormsInteraction
    {
        private ValidationReportData _reportData;

        public BAP_PRISMTYPE GetPrismType()
        {
            // Returns whatever prism type the form holds once the modal dialog closes.
            var choosePrismForm = new ChoosePrismForm();
            choosePrismForm.ShowDialog();
            return choosePrismForm.SelectedPrismType;
        }

        public void DisplayResult(ValidationReportData validationReportData)
        {
            _reportData = validationReportData;

            // The distance and angle checks only warn; the report and result form follow whatever
            // the user answers. For example, 85 m triggers the distance message, while exactly
            // 9.0° does not trigger the angle one.
            if (_reportData.ValidationMeasureData.DistanceInMeter < 100)
            {
                MessageBox.Show(Resources.INVALID_DISTANCE_MSG + " " + 100 + "m.\r\n\r\n" +
                    Resources.CURRENT_DISTANCE + ": " + _reportData.ValidationMeasureData.DistanceInMeter + "m.");
            }
            if (_reportData.ValidationMeasureData.AngleDiffFromHorizontalPlaneDegrees > 9.0)
            {
                MessageBox.Show(Resources.INVALID_ANGLEDIFF_MSG + " " + (9.0) + "°.\r\n\r\n" +
                    Resources.CURRENT_ANGLE_DIFFERENCE + ": " + _reportData.ValidationMeasureData.AngleDiffFromHorizontalPlaneDegrees + "°.");
            }

            var reportGenerator = new ValidationReportGenerator();
            // The report is built before the form opens so the form can save it under the
            // suggested file name.
            var wordReportDocument = reportGenerator.CreateDocument(_reportData);

            var recommendationDecider = new CalibrationRecommendationDecider(validationReportData.ValidationMeasureData.AverageHorizontalDeviation,
                                                                            validationReportData.ValidationMeasureData.AverageVerticalDeviation);

            var validationResultForm = new ValidationResultForm
            {
                Text = Resources.VALIDATION_RESULT,
                ResultText = recommendationDecider.GetRecommendationMessage(),
                DetailedResultText = validationReportData.GetResultString(),
                TrafficLightState = GetTrafficLightState(recommendationDecider),
                SaveDialogFileName = "ValidationReport.doc",
                WordReportDocument = wordReportDocument
            };

            validationResultForm.ShowDialog();
        }

        private TrafficLightStateEnum GetTrafficLightState(CalibrationRecommendationDecider calibrationRecommendationDecider)
        {
            // Service is checked before calibration, so when both apply the light is red rather
            // than yellow.
            if (calibrationRecommendationDecider.ShouldRecommendService())
            {
                return TrafficLightStateEnum.Red;
            }

            if (calibrationRecommendationDecider.ShouldRecommendCalibration())
            {
                return TrafficLightStateEnum.Yellow;
            }

            return TrafficLightStateEnum.Green;
        }
    }
}
