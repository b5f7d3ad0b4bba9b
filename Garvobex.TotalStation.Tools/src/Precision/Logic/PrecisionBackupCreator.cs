/*
 * Creates and prunes on-disk backups of precision reports. CreateBackup makes a new subfolder
 * under the configured precision backup folder and has PrecisionReport save the report there
 * without showing Word. The subfolder is named from the current local time plus the rig number,
 * with invalid characters replaced. DeleteOldBackups walks each subfolder and removes it only when
 * it holds exactly one file, named like the report, that was last written more than the configured
 * maximum number of days ago. Both paths create the root backup folder on demand, and all file
 * access goes through the injected gateway.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Atlas.Common.Io;
using Atlas.Common.Logging;
using Atlas.Common.Utils;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Tools.Common;
using Garvobex.TotalStation.Tools.Common.ErrorHandling;
using Garvobex.TotalStation.Tools.Precision.Model;

namespace Garvobex.TotalStation.Tools.Precision.Logic
{
    public class PrecisionBackupCreator
    {
        /// <summary>
        /// Name of the single report file that each backup folder holds. ShouldFolderBeDeleted
        /// compares against it, so changing it means older backups are no longer recognised and are
        /// never pruned.
        /// </summary>
        private const string FileName = "PrecisionReport.doc";
        private readonly IFileGateway _fileGateway;

        public PrecisionBackupCreator(IFileGateway fileGateway)
        {
            _fileGateway = fileGateway;
        }

        public string CreateBackupFolderIfNecessaryAndReturnIt()
        {
            var backupFolder = ApplicationTypeSingleton.Instance.PrecisionBackupFolder;

            if (!_fileGateway.DirectoryExists( backupFolder ))
            {
                _fileGateway.CreateDirectory( backupFolder );
            }
            return backupFolder;
        }

        public void CreateBackup( MeasureData measureData )
        {
            var stringContentHandler = new StringContentHandler();
            var cleanedRegistrationNumber = stringContentHandler.ReplaceInvalidCharacters( measureData.MeasureInfo.RigNumber, '_', CaseSensitivity.CaseInsensitive );
            // Invariant culture keeps the digits stable, and the time uses underscores rather than
            // colons, so the name is valid as a folder name. For example, 14:05:09 gives "…
            // 14_05_09 - " followed by the cleaned rig number. Two backups of the same rig within
            // one second get the same name.
            var folderName = DateTime.Now.ToString( "yyyy-MM-dd HH_mm_ss", CultureInfo.InvariantCulture ) + " - " + cleanedRegistrationNumber;

            var backupFolder = Path.Combine( CreateBackupFolderIfNecessaryAndReturnIt(), folderName );
            _fileGateway.CreateDirectory( backupFolder );

            var backupFilename = Path.Combine( backupFolder, FileName );

            var precisionReport = new PrecisionReport();
            // Passing false closes Word after saving instead of showing the document.
            precisionReport.CreateReport( measureData, backupFilename, false );
        }

        public void DeleteOldBackups()
        {
            var backupFolder = CreateBackupFolderIfNecessaryAndReturnIt();
            foreach ( var folder in _fileGateway.GetDirectories( backupFolder ) )
            {
                DeleteFolderIfBackupIsOld( folder );
            }
        }

        private void DeleteFolderIfBackupIsOld( string folder )
        {
            if ( ShouldFolderBeDeleted( folder ) )
            {
                _fileGateway.DeleteFolder( folder, true, true );
            }
        }

        private bool ShouldFolderBeDeleted( string folder )
        {
            var filesInFolder = _fileGateway.GetFilesInFolder( folder ).ToList();
            // Folders holding zero files or more than one file are kept, so a folder with anything
            // added to it is left alone.
            if ( filesInFolder.Count != 1 )
            {
                return false;
            }

            var file = filesInFolder.First();
            if ( Path.GetFileName( file ) != FileName )
            {
                return false;
            }

            var lastWriteTime = _fileGateway.GetLastWriteTime( file );
            // Fractional days count toward the limit. With a limit of 30, an age of 30.5 days
            // deletes the folder and exactly 30 keeps it.
            var age = DateTime.Now - lastWriteTime;
            if ( age.TotalDays <= Globals.MaximumAgeForBackupsInDays )
            {
                return false;
            }
            return true;
        }
    }
}
