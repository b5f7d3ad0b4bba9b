/*
 * Installs a maintenance license key on a total station after asking the user, and parses license
 * files into key and description pairs. Execute gets consent and then loops. Each pass passes the
 * previous entry and ExtractLicenseFromFile to QueryLicenseKey, and hands the returned value to
 * SetSecurityKey. If that throws, the user is offered a retry. ExtractLicenseFromFile collects
 * each line of the form "key: token" and uses FindDescriptionLine to take a ';' comment from the
 * line just above it. A factory builds the controller so that a caller can substitute another one.
 */
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation;
using Garvobex.TotalStation.Tools.Firmware.Forms;
using Garvobex.TotalStation.Tools.Firmware.IO;
using Garvobex.TotalStation.Tools.Properties;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace Garvobex.TotalStation.Tools.Firmware.Logic
{
    public class InstallLicenseKeyController : IInstallLicenseKeyController
    {
        private readonly ITotalStation _totalStation;
        private readonly IUserInterface _userInterface;
        private readonly ILogger _logger;
        private readonly IIo _io;

        public InstallLicenseKeyController(ITotalStation totalStation, IUserInterface userInterface, ILogger logger, IIo io)
        {
            _totalStation = totalStation;
            _userInterface = userInterface;
            _logger = logger;
            _io = io;
        }

        /// <summary>
        /// Returns true only after SetSecurityKey completes without throwing. Returns false when
        /// the user declines the first prompt, cancels the key prompt (null), or refuses a retry
        /// after a failure.
        /// </summary>
        public bool Execute()
        {
            if (!_userInterface.QueryInstallMaintenanceLicense())
            {
                _logger.LogLine("User declined to install maintenance license from file.");
                return false;
            }

            // Starts empty and keeps the last returned value, so a retry passes the previous entry
            // back to QueryLicenseKey.
            var filePath = "";
            bool retry;
            do
            {
                // Reset on each pass so that a successful SetSecurityKey ends the loop; only the
                // catch sets it again.
                retry = false;
                filePath = _userInterface.QueryLicenseKey(filePath, ExtractLicenseFromFile);
                if (filePath == null)
                {
                    _logger.LogLine("User declined to install maintenance license.");
                    return false;
                }
                try
                {
                    _totalStation.SetSecurityKey(filePath);
                }
                catch (Exception ex)
                {
                    _logger.FormatLogLine("Exception during license installation: {0}", ex);
                    if (!_userInterface.QueryRetryLicenseInstallOnException(ex))
                    {
                        _logger.LogLine("User declined to install maintenance license (after exception).");
                        return false;
                    }
                    retry = true;
                }
            }
            while (retry);

            return true;
        }

        private LicenseKey[] ExtractLicenseFromFile(string filePath)
        {
            var fileInfo = new FileInfo(filePath);
            // The size is read from the file on disk before any reading through _io. This check
            // sits outside the try, so neither an oversize file nor a failure of FileInfo.Length,
            // such as a missing file, is logged here.
            if (fileInfo.Length > Constants.MaxLicenseFileSize)
            {
                throw new ApplicationException(Resources.LICENSE_FILE_TOO_LARGE);
            }

            try
            {
                // Matches a whole line holding only optional spaces, "key:" in any letter case,
                // and one run of non-whitespace. A key containing spaces, or followed by other
                // text on its line, yields no match.
                var keyRe = new Regex(@"^\s*[Kk][Ee][Yy]\:\s*(?<key>[\S]+)\s*$", RegexOptions.Multiline | RegexOptions.Compiled);
                var contents = _io.ReadFile(filePath);
                var keys = keyRe.Matches(contents);
                var result = new List<LicenseKey>();
                for (var n = 0; n < keys.Count; n++)
                {
                    result.Add(
                        new LicenseKey
                        {
                            Description = FindDescriptionLine(contents, keys[n].Groups["key"].Index),
                            Key = keys[n].Groups["key"].Value,
                        });
                }
                return result.ToArray();
            }
            catch (Exception ex)
            {
                // Logs the path with the exception, then rethrows it unchanged to the caller of
                // the callback.
                _logger.FormatLogLine("Error during license file parse. File: {0}\nException: {1}", filePath, ex);
                throw;
            }
        }

        /// <summary>
        /// Walks back from index to find the line just above the key line. Returns that line's text
        /// after its leading semicolons, trimmed, or null when there is no such line or it is not a
        /// ';' comment. Example: for "; Site A\nkey: ABC" the index is 14. The scan meets the
        /// newline at 8 and reaches 0 with one line found, so lower is 0 and matching over the
        /// first 14 characters yields "Site A".
        /// </summary>
        private string FindDescriptionLine(string contents, int index)
        {
            var linesFound = 0;
            var n = index - 1;
            // Index 0 itself is never tested. Stopping there with one newline found lets the
            // else-if recognise a key on the file's second line.
            for (; n > 0 && linesFound != 2; n--)
            {
                if (contents[n] == '\n')
                {
                    linesFound++;
                }
            }

            int lower;
            if (linesFound == 2)
            {
                // The loop decrements once past the second newline, so lower lands on that
                // newline. The regex's leading \s* absorbs it.
                lower = n + 1;
            }
            else if (linesFound == 1 && n == 0)
            {
                // n is actually the index of the first line in the entire file
                lower = n;
            }
            else
            {
                // No newline before the key means it sits on the first line, with nothing above it
                // to describe it.
                return null;
            }

            var descriptionRe = new Regex(@"^\s*\;+\s*(?<desc>.*)$", RegexOptions.Multiline | RegexOptions.Compiled);
            // The search covers only lower up to the key's start, so a ';' line further up cannot
            // be picked.
            var firstLine = descriptionRe.Match(contents, lower, index - lower);
            if (!firstLine.Success)
            {
                return null;
            }

            return firstLine.Groups["desc"].Value.Trim();
        }
    }

    /// <summary>
    /// Gives UpgradeFirmwareController a default way to build this controller; its constructor
    /// accepts another factory in its place.
    /// </summary>
    class InstallLicenseKeyControllerFactory : IInstallLicenseKeyControllerFactory
    {
        public IInstallLicenseKeyController Create(ITotalStation totalStation, IUserInterface userInterface, ILogger logger, IIo io)
        {
            return new InstallLicenseKeyController(totalStation, userInterface, logger, io);
        }
    }

    public class LicenseKey
    {
        public string Description { get; set; }

        public string Key { get; set; }

        /// <summary>
        /// A null Description renders as empty text, giving " (KEY)".
        /// </summary>
        public override string ToString()
        {
            return $"{Description} ({Key})";
        }
    }
}
