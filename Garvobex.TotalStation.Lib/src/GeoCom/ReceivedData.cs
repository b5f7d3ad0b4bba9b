/*
 * Rebuilds CRLF-terminated lines from text that arrives in pieces and hands them out in arrival
 * order. Add appends to a pending buffer. When that buffer holds a line break, Add moves the text
 * before the first break into the queue. Callers test HasLine before ReadFirstLine, which dequeues
 * the line and, if enabled at construction, logs it.
 */
using System.Collections.Generic;

namespace Garvobex.TotalStation.Lib.GeoCom
{
    public class ReceivedData
    {
        private readonly ILogger _logger;
        private readonly Queue<string> _data;
        private readonly bool _logNextCommand;

        private string _savedDataSinceLastNewLine;
        private const string NewLine = "\r\n";

        public bool HasLine
        {
            get
            {
                return _data.Count > 0;
            }
        }

        public ReceivedData(ILogger logger, bool logNextCommand)
        {
            _logNextCommand = logNextCommand;
            _logger = logger;
            _data = new Queue<string>();
        }

        public void Add(string stringData)
        {
            // The buffer starts as null, and concatenating null with a string gives just the
            // string. Each Add moves at most one line, so if a chunk holds two breaks, the second
            // line stays in the buffer until a later Add.
            _savedDataSinceLastNewLine += stringData;

            if (ContainsLineBreak())
            {
                var lineReceived = GetDataBeforeLineBreak();
                _data.Enqueue(lineReceived);
            }
        }

        private string GetDataBeforeLineBreak()
        {
            var index = _savedDataSinceLastNewLine.IndexOf(NewLine);
            // With the buffer "abc\r\nde", index is 3 and the line is "abc". Removing 3 + 2
            // characters leaves "de" as the start of the next line.
            var lineReceived = _savedDataSinceLastNewLine.Substring(0, index);
            _savedDataSinceLastNewLine = _savedDataSinceLastNewLine.Remove(0, index + NewLine.Length);
            return lineReceived;
        }

        private bool ContainsLineBreak()
        {
            return _savedDataSinceLastNewLine.Contains(NewLine);
        }

        public string ReadFirstLine()
        {
            // Queue.Dequeue throws InvalidOperationException on an empty queue, so HasLine must be
            // true before this is called.
            var result = _data.Dequeue();
            AddLogLine("Response string: " + result);
            return result;
        }

        private void AddLogLine(string logLine)
        {
            if (_logNextCommand)
            {
                _logger.LogLine("SerialPort - ReceivedData - " + logLine);
            }
        }
    }
}
