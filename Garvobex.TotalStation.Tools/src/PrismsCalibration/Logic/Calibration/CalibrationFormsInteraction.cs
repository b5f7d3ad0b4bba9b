/*
 * Shows the calibration prompt, warnings, result windows and report save, running each WinForms
 * step inside the injected invoke handler's Invoke. Each public method passes Invoke an Action
 * that calls a matching Invoked method. Result text is built by CalibrationTextResultGenerator
 * before Invoke, so only the finished string enters the delegate. Values come back out of a
 * delegate only through captured locals: the entered information in ShowEnterInformationDialog and
 * the save flag in SaveWordReportInvoked.
 */
using Atlas.Common.ManagerUtils;
using Atlas.Common.Reporting;
using Atlas.Common.Reporting.OfficeInterop;
using Garvobex.TotalStation.Tools.Common;
using Garvobex.TotalStation.Tools.Common.Dialogs;
using Garvobex.TotalStation.Tools.PrismsCalibration.Forms;
using Garvobex.TotalStation.Tools.Properties;
using System;
using System.Windows.Forms;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Calibration
{
    public class CalibrationFormsInteraction : ICalibrationFormsInteraction
    {
        private readonly IInvokeHandler _invokeHandler;

        public CalibrationFormsInteraction(IInvokeHandler invokeHandler)
        {
            _invokeHandler = invokeHandler;
        }

        /// <summary>
        /// Returns whatever the delegate has stored in the captured local once Invoke returns. That
        /// is the entered information, or null if the dialog was cancelled or the delegate has not
        /// run by then.
        /// </summary>
        public CalibrationInformation ShowEnterInformationDialog()
        {
            CalibrationInformation calibrationInformation = null;

            _invokeHandler.Invoke(new Action(() =>
            {
                calibrationInformation = ShowEnterInformationDialogInvoked();
            }));

            return calibrationInformation;
        }

        /// <summary>
        /// Public and not wrapped in Invoke, so calling it directly bypasses the invoke handler.
        /// Any dialog result other than OK, including closing the window, yields null.
        /// </summary>
        public CalibrationInformation ShowEnterInformationDialogInvoked()
        {
            var enterInfoDialog = new EnterCalibrationInfoForm();

            if (enterInfoDialog.ShowDialog() == DialogResult.OK)
            {
                return enterInfoDialog.Result;
            }
            else
            {
                return null;
            }
        }

        public void ShowCombinedInvalidVerticalAngleError()
        {
            _invokeHandler.Invoke(new Action(ShowCombinedInvalidVerticalAngleErrorInvoked));
        }

        /// <summary>
        /// The two invalid-angle warnings share the INVALID_VERTICAL_ANGLE text and caption and
        /// differ only in the positioning hint on their second line.
        /// </summary>
        private void ShowCombinedInvalidVerticalAngleErrorInvoked()
        {
            _ = MessageBox.Show(Resources.INVALID_VERTICAL_ANGLE + Environment.NewLine + Resources.CALIBRATION_INFORMATION_POSITION, Resources.INVALID_ANGLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void ShowTiltInvalidVerticalAngleError()
        {
            _invokeHandler.Invoke(new Action(ShowTiltInvalidVerticalAngleErrorInvoked));
        }

        private void ShowTiltInvalidVerticalAngleErrorInvoked()
        {
            _ = MessageBox.Show(Resources.INVALID_VERTICAL_ANGLE + Environment.NewLine + Resources.CALIBRATION_INFORMATION_TILT_POSITION, Resources.INVALID_ANGLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void ShowCombinedCalibrationResult(CalibrationMeasureData measureData)
        {
            // The text is generated before Invoke, so the delegate only builds and shows the form.
            var resultGenerator = new CalibrationTextResultGenerator();
            var textContent = resultGenerator.GetCombinedTextResult(measureData);

            _invokeHandler.Invoke(new Action(() =>
            {
                ShowCombinedCalibrationResultInvoked(textContent);
            }));
        }

        private void ShowCombinedCalibrationResultInvoked(string textContent)
        {
            var resultForm = new TextResultForm();
            resultForm.TextContent = textContent;
            // Modal window without a report button; the combined window is set taller (350) than
            // the tilt one (200).
            resultForm.ShowReportButton = false;
            resultForm.Text = Resources.COMBINED_CALIBRATION_RESULT;
            resultForm.Height = 350;
            resultForm.ShowDialog();
        }

        public void ShowTiltCalibrationResult(CalibrationMeasureData measureData)
        {
            var resultGenerator = new CalibrationTextResultGenerator();
            var textContent = resultGenerator.GetTiltTextResult(measureData);

            _invokeHandler.Invoke(new Action(() =>
            {
                ShowTiltCalibrationResultInvoked(textContent);
            }));
        }

        private void ShowTiltCalibrationResultInvoked(string textContent)
        {
            var resultForm = new TextResultForm();
            resultForm.TextContent = textContent;
            resultForm.ShowReportButton = false;
            resultForm.Text = Resources.TILT_CALIBRATION_RESULT;
            resultForm.Height = 200;
            resultForm.ShowDialog();
        }

        public void SaveWordReport(ReportDocument calibrationReportDocument)
        {
            _invokeHandler.Invoke(new Action(() =>
            {
                SaveWordReportInvoked(calibrationReportDocument);
            }));
        }

        private void SaveWordReportInvoked(ReportDocument calibrationReportDocument)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // Starts false and is read only after ShowDialogAtParentCenter returns, so a failed
            // write, or one whose action never ran, shows the error box.
            var saveResult = false;
            // OverwritePrompt asks before replacing an existing file, and CheckPathExists rejects
            // a folder that does not exist.
            saveFileDialog.OverwritePrompt = true;
            saveFileDialog.CheckPathExists = true;
            saveFileDialog.FileName = "CalibrationReport.doc";
            saveFileDialog.Filter = "Word files (*.doc)|*.doc|All files (*.*)|*.*";
            // Cancelling the file dialog ends the method with no write and no message.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                ProgressBarDialog waitDialog = new ProgressBarDialog();
                waitDialog.ShowDialogAtParentCenter(() =>
                {
                    var writer = new WordDocumentWriter(new WordDocumentGenerator());
                    saveResult = writer.WriteDocument(new WriteDocumentParameters()
                    {
                        Path = saveFileDialog.FileName,
                        ReportDocument = calibrationReportDocument
                    });
                });

                if (!saveResult)
                {
                    ShowWordSaveError();
                }
            }
        }

        /// <summary>
        /// Called from SaveWordReportInvoked, which already runs inside Invoke, so it shows the box
        /// directly.
        /// </summary>
        private void ShowWordSaveError()
        {
            _ = MessageBox.Show(Resources.REPORT_CREATION_ERROR_MESSAGE, Resources.REPORT_CREATION_ERROR_CAPTION);
        }
    }
}
