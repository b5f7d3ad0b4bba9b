/*
 * Whether the deviation board is drawn for the application or for a document.
 */
namespace Garvobex.TotalStation.Tools.Precision.Logic
{
    public enum DeviationBoardMode
    {
        Application,
        Document
    }
}
