/*
 * Writes error reports to an append-only log file and, for unhandled exceptions, shows a dialog
 * that can ask the host to quit. ReportError and the LogError overloads turn exceptions into text
 * with BuildError, add a header with the time and Settings.ApplicationVersion, and pass the result
 * to WriteLogEntry. WriteLogEntry appends to Settings.LogFilePath under a shared lock. Settings
 * must be assigned before any logging call, since reading it while unset throws
 * ErrorHandlerException. When logging itself fails, the collected text is shown in a message box
 * instead.
 */
using Atlas.Common.Threading;
using Atlas.Common.Utils;
using Atlas.Common.Utils.Attributes;
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace Garvobex.TotalStation.Tools.Common.ErrorHandling
{
    public static class ErrorHandler
    {
        public const string UnexpectedErrorCaption = "An unexpected error has occurred";

        /// <summary>
        /// Raised only through FireApplicationExitRequested, which ReportError calls when the user
        /// picks Quit; the subscriber decides how the application exits.
        /// </summary>
        public static event Action ApplicationExitRequested;

        /// <summary>
        /// Guards the log file so that concurrent WriteLogEntry calls within the process append one
        /// at a time.
        /// </summary>
        private static readonly object _lock = new object();
        private static ErrorHandlerSettings _settings = null;

        public static ErrorHandlerSettings Settings
        {
            get
            {
                // Fails with ErrorHandlerException instead of returning null, so callers can tell
                // missing setup apart from other logging failures.
                if (_settings == null)
                {
                    throw new ErrorHandlerException(
                        "You have to set the error handler settings before using the ErrorHandler");
                }
                return _settings;
            }
            set { _settings = value; }
        }

        /// <summary>
        /// Appends one EXCEPTION block for each exception, then recurses into InnerException. An
        /// exception with one inner exception therefore yields two blocks, with the outer one
        /// first. The assembly version line is skipped when the read returns an empty string.
        /// </summary>
        public static void BuildError(StringBuilder sb, Exception ex)
        {
            sb.AppendLine("");
            sb.AppendLine("--------------------------- EXCEPTION ---------------------------");
            var assemblyVersion = GetAssemblyVersion();

            if (assemblyVersion.Length > 0)
            {
                sb.AppendLine("Assembly version: " + assemblyVersion);
            }

            sb.AppendLine("Exception message: " + ex.Message);
            sb.AppendLine("Exception source: " + ex.Source);
            sb.AppendLine("");
            sb.AppendLine("Stack trace:");
            sb.AppendLine(ex.StackTrace);
            if (ex.InnerException != null)
                BuildError(sb, ex.InnerException);
        }

        public static void ReportError(Exception ex)
        {
            var sb = new StringBuilder();

            // Everything runs inside this try, including the Settings read. If Settings is unset,
            // the log write fails or the dialog throws, the catch shows whatever text was built so
            // far instead of letting the error escape. Unlike LogError, this catch also swallows
            // ErrorHandlerException.
            try
            {
                sb.AppendLine("Error occurred at: " + DateTime.Now + ":\tUnhandled exception. " + ". Version: " + Settings.ApplicationVersion);
                BuildError(sb, ex);
                sb.AppendLine("");
                WriteLogEntry(sb.ToString());

                // The entry is written to the log before the dialog opens, so the report is on
                // disk even if the dialog fails.
                InvokeHandlerSingleton.Instance.Invoke(
                    () =>
                    {
                        using (var errorDialog = new ErrorHandlerDialog())
                        {
                            errorDialog.ShowDialog(sb.ToString(), ex.Message);
                            // Only the Quit choice raises ApplicationExitRequested; any other
                            // result leaves the application running.
                            if (errorDialog.ErrorDialogResult == ErrorDialogResult.Quit)
                            {
                                FireApplicationExitRequested();
                            }
                        }
                    });
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show(sb.ToString(), UnexpectedErrorCaption);
            }
        }

        private static string GetAssemblyVersion()
        {
            var reader = new CallingAssemblyAttributeReader();
            return reader.Read<AssemblyFileVersionAttribute>(info => info.Version);
        }

        public static void LogError(Exception exception)
        {
            LogError(null, exception);
        }

        /// <summary>
        /// The optional message goes above the exception text. The combined text is then passed to
        /// LogError(string), which adds the timestamp and version header.
        /// </summary>
        public static void LogError(string message, Exception exception)
        {
            var sb = new StringBuilder();

            if (!string.IsNullOrWhiteSpace(message))
            {
                sb.AppendLine();
                sb.AppendLine(message);
            }

            try
            {
                BuildError(sb, exception);
                LogError(sb.ToString());
            }
            catch (ErrorHandlerException)
            {
                throw; //bubble up errors in consuming code, e.g. missing setup
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Exception occured: " + ex.Message + ". Message: " + sb, UnexpectedErrorCaption);
            }
        }

        public static void LogError(string message, string filePath)
        {
            LogError(message + ". File: " + filePath);
        }

        public static void LogError(string message)
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendLine("Error occured at: " + DateTime.Now + ":\tMessage: " + message + ". Version: " + Settings.ApplicationVersion);
                sb.AppendLine("");
                WriteLogEntry(sb.ToString());
            }
            catch (ErrorHandlerException)
            {
                throw; //bubble up errors in consuming code, e.g. missing setup
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("An unexpected error has occured: " + ex.Message + ". Inner message: " + sb, UnexpectedErrorCaption);
            }
        }

        public static void WriteLogEntry(string entry)
        {
            // Creating the writer outside the lock causes it to be in memory longer 
            lock (_lock)
            {
                // Opening in append mode keeps earlier entries and creates the file if it is
                // missing.
                using (StreamWriter writer = new StreamWriter(Settings.LogFilePath, true))
                {
                    writer.WriteLine(entry);
                    writer.Close();
                }
            }
        }

        public static void FireApplicationExitRequested()
        {
            ApplicationExitRequested?.Invoke();
        }
    }

    public class ErrorHandlerException : Exception
    {
        public ErrorHandlerException(string message) : base(message) { }
    }

    public class ErrorHandlerSettings
    {
        public string ApplicationVersion { get; set; }
        public string LogFilePath { get; set; }
    }
}
