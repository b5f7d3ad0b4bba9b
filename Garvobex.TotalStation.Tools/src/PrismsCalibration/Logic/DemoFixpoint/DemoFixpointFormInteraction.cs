/*
 * Runs the dialogs of the demo fixpoint measure: how many prisms to use, which prism type, and
 * export success or a write error. The prism type dialog runs through the invoke handler. The last
 * chosen type is kept in a field so that the next dialog opens preselected on it, and MINIPRISM is
 * the starting default.
 */
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Tools.PrismsCalibration.Forms;
using Garvobex.TotalStation.Tools.Properties;
using Atlas.Common.ManagerUtils;
using System.Windows.Forms;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.DemoFixpoint
{
    public class DemoFixpointFormInteraction
    {
        private BAP_PRISMTYPE _previousSelectedPrism;
        private readonly IInvokeHandler _invokeHandler;

        public DemoFixpointFormInteraction(IInvokeHandler invokeHandler)
        {
            _invokeHandler = invokeHandler;
            _previousSelectedPrism = BAP_PRISMTYPE.MINIPRISM;
        }

        public int AskForNumberOfPrisms()
        {
            var form = new SelectNumberOfPrismsDialog();
            form.ShowDialog();
            // The count is read however the dialog was closed, because the ShowDialog result is
            // not checked.
            return form.NumberOfPrisms;
        }

        public BAP_PRISMTYPE AskForPrismTypeInvoked()
        {
            // The lambda assigns this captured local. If the delegate has not run when Invoke
            // returns, the method returns MINIPRISM.
            var prismType = BAP_PRISMTYPE.MINIPRISM;
            _invokeHandler.Invoke(() => { prismType = AskForPrismType(); });
            return prismType;
        }

        private BAP_PRISMTYPE AskForPrismType()
        {
            var form = new ChoosePrismForm { SelectedPrismType = _previousSelectedPrism };
            form.ShowDialog();
            BAP_PRISMTYPE prismType = form.SelectedPrismType;
            // Remembered for the next call, so repeated prompts default to the previous answer.
            _previousSelectedPrism = prismType;

            return prismType;
        }

        public void ShowSuccessfulExportMessage(string tunnelLineFile, string fixPointsFile)
        {
            MessageBox.Show(Resources.DEMO_FIXPOINT_EXPORT_SUCCESSFUL_MESSAGE + ":\r\n" + tunnelLineFile + ", " + fixPointsFile, Resources.DEMO_FIXPOINT_MEASURE, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public void ShowExportWriteError()
        {
            MessageBox.Show(Resources.DEMO_FIXPOINT_EXPORT_WRITE_ERROR, Resources.DEMO_FIXPOINT_MEASURE, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
