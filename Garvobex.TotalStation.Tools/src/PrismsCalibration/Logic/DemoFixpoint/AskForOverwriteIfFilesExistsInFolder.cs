/*
 * Checks whether any of a set of file names already exists in a folder, and only then asks the
 * user in a Yes/No warning box whether to overwrite. CheckAndAsk returns DoNotExist without
 * showing a dialog when no file is found. Otherwise it returns Overwrite for Yes and Abort for any
 * other answer.
 */
using Garvobex.TotalStation.Tools.Properties;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.DemoFixpoint
{
    public class AskForOverwriteIfFilesExistsInFolder
    {
        public AskForOverwriteResult CheckAndAsk(string folder, List<string> files)
        {
            if (!DoesAtLeastOneFileExist(folder, files))
            {
                return AskForOverwriteResult.DoNotExist;
            }

            return AskToOverwrite(files);
        }

        private AskForOverwriteResult AskToOverwrite(IEnumerable<string> files)
        {
            // The dialog lists every name passed in, joined with commas, not just the ones that
            // exist, and shows names rather than full paths.
            var fileList = string.Join(", ", files);
            var result = MessageBox.Show(Resources.ONE_OF_THE_FOLLOWING_FILES_EXISTS_MESSAGE + ":\r\n" + fileList + "\r\n\r\n" + Resources.DO_YOU_WANT_TO_OVERWRITE_MESSAGE, Resources.OVERWRITE_FILES, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            return result == DialogResult.Yes ? AskForOverwriteResult.Overwrite : AskForOverwriteResult.Abort;
        }

        private bool DoesAtLeastOneFileExist(string folder, IEnumerable<string> files)
        {
            // Returns at the first file found. An empty list gives false, and so DoNotExist.
            foreach (string file in files)
            {
                if (File.Exists(Path.Combine(folder, file)))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
