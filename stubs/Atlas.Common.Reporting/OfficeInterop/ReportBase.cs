// Stands in for the reporting part of the maker's shared library (Atlas.Common.Reporting).
using System.Drawing;
using System.Threading;
using Word = Microsoft.Office.Interop.Word;

namespace Atlas.Common.Reporting.OfficeInterop
{
    /// <summary>
    /// Base of the reports that write their Word document step by step. CreateDocumentFromWordTemplate comes
    /// first; everything else is written at the selection.
    /// </summary>
    public class ReportBase
    {
        private const float LineBreakHeight = 10;
        private const float SmallLineBreakHeight = 4;
        private const float FullWidthInPercent = 100;
        private const int CloseDelayInMilliseconds = 1000;

        private readonly WordDocumentGenerator _generator = new WordDocumentGenerator();

        private Word.Selection Selection => _generator.Document.Selection;

        protected string Title
        {
            set
            {
                _generator.InsertTitle(value);
            }
        }

        protected string SelectionText
        {
            set
            {
                Selection.Text = value;
            }
        }

        /// <summary>
        /// Showing Word does nothing when Word can't run.
        /// </summary>
        protected bool WordVisible
        {
            set
            {
                _generator.Document.Visible = value;
            }
        }

        protected void CreateDocumentFromWordTemplate(string templatePath)
        {
            _generator.CreateDocumentFromTemplate(templatePath);
        }

        protected void SetFooterLeftTextProperty(string text)
        {
            _generator.SetFooterLeftText(text);
        }

        protected void UpdateFields()
        {
            _generator.UpdateFields();
        }

        protected void MoveSelectionToBeginningOfDocument()
        {
            Selection.HomeKey();
        }

        protected void MoveSelectionDown()
        {
            Selection.MoveDown();
        }

        protected void SaveAs(string fileName)
        {
            _generator.SaveAs(fileName);
        }

        protected void CloseWord()
        {
            _generator.CloseWord();
        }

        protected void SleepAndCloseWord()
        {
            Thread.Sleep(CloseDelayInMilliseconds);
            CloseWord();
        }

        protected void InsertPageBreak()
        {
            _generator.InsertPageBreak();
        }

        protected void InsertLineBreak()
        {
            _generator.InsertLineBreak(LineBreakHeight);
        }

        protected void InsertSmallLineBreak()
        {
            _generator.InsertLineBreak(SmallLineBreakHeight);
        }

        /// <summary>
        /// A tab stop at position (points) for the selected cell or line.
        /// </summary>
        protected void InsertTab(double position)
        {
            Selection.AddTabStop((float)position);
        }

        protected Word.Table CreateTable(int rows, int columns)
        {
            return _generator.InsertTable(rows, columns);
        }

        protected void AdjustTableToDefaultWidth(Word.Table table)
        {
            table.PreferredWidth = FullWidthInPercent;
        }

        protected void ApplyTableStyle(Word.Table table, Color borderColor, Color headerColor)
        {
            _generator.ApplyTableStyle(table, ToWdColor(borderColor), ToWdColor(headerColor), true);
        }

        protected Word.InlineShape InsertBitmap(Bitmap bitmap)
        {
            return Selection.AddPicture(bitmap);
        }

        /// <summary>
        /// A one-cell heading bar across the page: the title on barColor, framed in accentColor. The selection
        /// ends after the bar.
        /// </summary>
        protected void InsertBarTable(Color barColor, Color accentColor, string title)
        {
            var table = CreateFullWidthTable(1, accentColor);
            table.Rows[1].Shading.BackgroundPatternColor = ToWdColor(barColor);
            table.Cell(1, 1).Text = title;
            _generator.MoveSelectionToEndOfDocument();
        }

        /// <summary>
        /// A box across the page: the title in row 1 on color, the content in row 2, framed in color. height is
        /// the content row's height in points, or null to fit the content. The selection ends after the box.
        /// </summary>
        protected Word.Table InsertBoxTable(string title, string content, Color color, int? height)
        {
            var table = CreateFullWidthTable(2, color);
            table.Rows[1].Shading.BackgroundPatternColor = ToWdColor(color);
            table.Cell(1, 1).Text = title;
            table.Cell(2, 1).Text = content;
            if (height.HasValue)
            {
                table.Rows[2].Height = height.Value;
            }
            _generator.MoveSelectionToEndOfDocument();
            return table;
        }

        private Word.Table CreateFullWidthTable(int rows, Color borderColor)
        {
            var table = CreateTable(rows, 1);
            AdjustTableToDefaultWidth(table);
            table.BorderColor = ToWdColor(borderColor);
            return table;
        }

        private static Word.WdColor ToWdColor(Color color)
        {
            return (Word.WdColor)ColorTranslator.ToOle(color);
        }
    }
}
