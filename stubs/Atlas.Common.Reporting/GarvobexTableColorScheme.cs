// Stands in for the reporting part of the maker's shared library (Atlas.Common.Reporting).
using System.Drawing;
using Atlas.Common.ManagerUtils;

namespace Atlas.Common.Reporting
{
    /// <summary>
    /// The brand colours of a boxed table: the title row in warm grey, the cells in white.
    /// </summary>
    public class GarvobexTableColorScheme
    {
        public Color TitleColor => GarvobexColors.Secondary.WarmGrey4.ToDrawingColor();

        public Color CellColor => Color.White;
    }
}
