// Stands in for Word's interop assembly (Word is a host program that can't run here).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// A document made from a template, kept in memory and saved as a readable plain-text file.
    /// The template is a text file: its lines are the document's first text, except the lines after a line
    /// "[Footer]", which make the page footer. A field is written {DOCPROPERTY Name} and shows the document
    /// property Name once the fields are updated.
    /// </summary>
    public class Document
    {
        private const string FooterMarker = "[Footer]";
        private const float PointsPerCharacter = 6f;

        private readonly Dictionary<string, string> _properties = new Dictionary<string, string>();
        private readonly string _footerFieldCodes;
        private string _footer = "";

        public Document(string templatePath)
        {
            var lines = File.ReadAllLines(templatePath);
            var footerIndex = Array.IndexOf(lines, FooterMarker);
            var textLines = footerIndex < 0 ? lines : lines.Take(footerIndex);
            Selection = new Selection(this);
            foreach (var line in textLines)
            {
                Content.Add(new Paragraph(line, Selection.Font.Copy()));
            }
            _footerFieldCodes = footerIndex < 0 ? "" : string.Join(Environment.NewLine, lines.Skip(footerIndex + 1));
        }

        /// <summary>
        /// Paragraphs, tables, pictures and page breaks in document order.
        /// </summary>
        internal List<object> Content { get; } = new List<object>();

        public Selection Selection { get; }

        /// <summary>
        /// Showing the document does nothing here.
        /// </summary>
        public bool Visible { get; set; }

        public void SetCustomProperty(string name, string value)
        {
            _properties[name] = value;
        }

        public void UpdateFields()
        {
            _footer = Regex.Replace(_footerFieldCodes, @"\{DOCPROPERTY (\w+)\}",
                match => _properties.TryGetValue(match.Groups[1].Value, out var value) ? value : "");
        }

        /// <summary>
        /// Writes the document's text, tables (one line per row, cells between bars), pictures, page breaks
        /// (form feeds) and footer to exactly fileName.
        /// </summary>
        public void SaveAs(string fileName)
        {
            var text = new StringBuilder();
            foreach (var part in Content)
            {
                switch (part)
                {
                    case Paragraph paragraph:
                        AppendLines(text, paragraph.Text, paragraph.TabStops);
                        break;
                    case Table table:
                        AppendTable(text, table);
                        break;
                    case InlineShape inlineShape:
                        text.AppendLine("[Picture " + inlineShape.Width + " x " + inlineShape.Height + " pt]");
                        break;
                    case PageBreak _:
                        text.AppendLine("\f");
                        break;
                }
            }
            if (_footer != "")
            {
                text.AppendLine();
                text.AppendLine(_footer);
            }
            File.WriteAllText(fileName, text.ToString());
        }

        /// <summary>
        /// The document lives only in memory here, so closing leaves nothing behind.
        /// </summary>
        public void Close()
        {
            Content.Clear();
        }

        private static void AppendTable(StringBuilder text, Table table)
        {
            for (var rowIndex = 1; rowIndex <= table.Rows.Count; rowIndex++)
            {
                var cellLines = table.Rows[rowIndex].Cells.Select(cell => SplitLines(cell.Text, cell.TabStops)).ToList();
                var lineCount = cellLines.Max(lines => lines.Length);
                for (var lineIndex = 0; lineIndex < lineCount; lineIndex++)
                {
                    var line = cellLines.Select(lines => lineIndex < lines.Length ? lines[lineIndex] : "");
                    text.AppendLine("| " + string.Join(" | ", line) + " |");
                }
            }
        }

        private static void AppendLines(StringBuilder text, string value, List<float> tabStops)
        {
            foreach (var line in SplitLines(value, tabStops))
            {
                text.AppendLine(line);
            }
        }

        /// <summary>
        /// Word ends paragraphs with \r; text written through .NET may hold \r\n or \n. A tab before a tab stop
        /// becomes spaces up to the stop, at about one character per 6 points.
        /// </summary>
        private static string[] SplitLines(string value, List<float> tabStops)
        {
            var lines = value.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None);
            return lines.Select(line => ExpandTabs(line, tabStops)).ToArray();
        }

        private static string ExpandTabs(string line, List<float> tabStops)
        {
            var result = new StringBuilder();
            foreach (var character in line)
            {
                var nextStops = tabStops.Select(position => (int)(position / PointsPerCharacter)).Where(column => column > result.Length).ToList();
                if (character == '\t' && nextStops.Count > 0)
                {
                    result.Append(' ', nextStops.Min() - result.Length);
                }
                else
                {
                    result.Append(character);
                }
            }
            return result.ToString();
        }
    }
}
