/*
 * Loads every deflection auto-backup while the dialog shows its progress bar, pruning stale files
 * along the way. LoadAllBackups runs the disk work inside the view's progress action.
 * GetAllBackupsAndDeleteOldBackups keeps or deletes each backup file by age, LoadBackup parses
 * each kept file, and the results are sorted newest first. A failure anywhere in that chain is
 * caught inside the action and reported afterwards with a message box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Atlas.Common.Io;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Tools.Deflection.Forms;
using Garvobex.TotalStation.Tools.Deflection.Model;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.Deflection.AutoBackup
{
    /// <summary>
    /// Presenter for the DeflectionAutoBackupDialog
    /// </summary>
    public class DeflectionAutoBackupPresenter
    {
        private readonly DeflectionAutoBackupDialog _view;
        private readonly IFileGateway _fileGateway;


        public DeflectionAutoBackupPresenter(IFileGateway fileGateway, DeflectionAutoBackupDialog view)
        {
            _fileGateway = fileGateway;
            _view = view;
        }

        /// <summary>
        /// Find all files earlier saved using the Deflection Automatic Backup.
        /// </summary>
        /// <returns>List with all measurements</returns>
        public List<MeasureData> LoadAllBackups()
        {
            // Stays null when loading throws, so callers get null rather than an empty list on
            // failure.
            List<MeasureData> backups = null;
            var loadBackupResult = true;

            _view.ShowProgressBarAndDoAction(() =>
            {
                try
                {
                    backups = GetBackupsFromDiscAndDeleteOldBackups();
                }
                catch (Exception)
                {
                    loadBackupResult = false;
                }
            });

            // The error box is shown only after the progress action has returned, not from inside
            // it.
            if (!loadBackupResult)
            {
                ShowLoadAutoBackupError();
            }

            return backups;
        }

        private void ShowLoadAutoBackupError()
        {
            MessageBox.Show(Resources.AUTOMATIC_BACKUP_LOAD_ERROR, Resources.AUTOMATIC_BACKUP_ERROR,
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private List<MeasureData> GetBackupsFromDiscAndDeleteOldBackups()
        {
            var path = DeflectionAutoBackupSettings.BackupPath;
            // Age filtering uses file write time, but ordering uses the measurement date stored in
            // each backup.
            return GetAllBackupsAndDeleteOldBackups(path).Select(LoadBackup).ToList().OrderByDescending(x => x.MeasureInfo.Date).ToList();
        }

        private IEnumerable<string> GetAllBackupsAndDeleteOldBackups(string path)
        {
            var filesWithoutExportedReports = new List<string>();
            // A missing backup folder is not an error; it yields an empty list.
            if (!_fileGateway.DirectoryExists(path))
            {
                return filesWithoutExportedReports;
            }

            // Pattern is "*" plus the extension, e.g. "*.rctdab".
            foreach (var file in _fileGateway.GetFilesInFolder(path, "*" + DeflectionAutoBackupSettings.FileExtensionWithDot))
            {
                var lastWriteTime = _fileGateway.GetLastWriteTime(file);
                var backupAge = DateTime.Now - lastWriteTime;
                // Exactly at the limit is kept: with a limit of 10, a file written 10.0 days ago
                // stays, 10.1 days is deleted.
                if (backupAge.TotalDays <= Globals.MaximumAgeForBackupsInDays)
                {
                    filesWithoutExportedReports.Add(file);
                }
                else
                {
                    DeleteOldBackupFile(file);
                }
            }

            return filesWithoutExportedReports;
        }

        private void DeleteOldBackupFile(string file)
        {
            _fileGateway.TryDelete(file);
        }

        private MeasureData LoadBackup(string file)
        {
            var dab = new DeflectionMeasureDataAutoBackup();
            return dab.LoadBackup(file);
        }

    }
}
