/*
 * Keeps an in-memory log buffer, optionally copies each line to an ILogPersister, and raises
 * LogChanged after each line it records. All state sits behind one lock object. The header and
 * separator helpers all write through LogLine while already holding that lock, which works because
 * C# lock is reentrant on the same thread.
 */
using System;
using System.Text;

namespace Garvobex.TotalStation.Lib.GeoCom
{
    public class Logger : ILogger 
    {
        public event Action LogChanged;

        private const string Separator = "--------------------------------------------------------------------";
        private const string BigSeparator = "####################################################################";

        private readonly StringBuilder _logStringBuilder = new StringBuilder();
        private readonly object _threadLock;
        private ILogPersister _logPersister;
        /// <summary>
        /// When false, LogLine drops lines from both memory and file and raises no event; the
        /// constructor starts it as true.
        /// </summary>
        private bool _isLogging;

        public Logger()
        {
            _threadLock = new object();
            _isLogging = true;
        }

        public bool IsLogging
        {
            get
            {
                lock (_threadLock)
                {
                    return _isLogging;
                }
            }
            set
            {
                lock (_threadLock)
                {
                    _isLogging = value;
                }
            }
        }

        /// <summary>
        /// Passing null turns file copying off again, since LogToFile skips a null persister; only
        /// lines logged afterwards reach the file.
        /// </summary>
        public void EnableFileLogging(ILogPersister logPersister)
        {
            lock (_threadLock)
            {
                _logPersister = logPersister;
            }
        }

        public void LogSectionHeader(string title)
        {
            lock (_threadLock)
            {
                // For title "Init" this writes BigSeparator, "##########  Init" and BigSeparator
                // in one LogLine call, so one event fires.
                LogLine(BigSeparator + "\r\n" + "##########  "+title+ "\r\n" + BigSeparator);
            }
        }

        public void LogSeparator()
        {
            lock (_threadLock)
            {
                LogLine(Separator);
            }
        }

        public void LogSeparatorAndLine(string line)
        {
            lock (_threadLock)
            {
                // Holding the lock across both calls keeps other threads' lines from landing
                // between the separator and the line; two LogChanged events fire.
                LogSeparator();
                LogLine(line);            
            }

        }

        public void LogLine(string line)
        {
            // The event is raised after this method's own lock is released, though a caller such
            // as LogSeparatorAndLine may still hold the outer lock.
            bool fireLogChanged = false;

            lock (_threadLock)
            {
                if (_isLogging)
                {
                    _logStringBuilder.AppendLine(line);
                    LogToFile(line);

                    fireLogChanged = true;
                }
            }

            if (fireLogChanged)
                FireLogChanged();
        }

        public void FormatLogLine(string line, params object[] args)
        {
            // string.Format throws if the placeholders don't fit args, before anything is logged.
            LogLine(string.Format(line, args));
        }

        /// <summary>
        /// Called only inside LogLine's lock, so file writes keep the same order as the buffer.
        /// </summary>
        private void LogToFile(string line)
        {
            if (_logPersister != null)
            {
                _logPersister.AppendLogLineToFile(line);
            }
        }

        public string Log
        {
            get
            {
                lock (_threadLock)
                {
                    return _logStringBuilder.ToString();
                }
            }
        }

        public void Reset()
        {
            // Clears only the in-memory buffer; the persister, IsLogging and LogChanged are
            // untouched.
            lock(_threadLock)
            {
                _logStringBuilder.Clear();
            }
        }

        private void FireLogChanged()
        {
            if (LogChanged != null)
                LogChanged();
        }
    }
}
