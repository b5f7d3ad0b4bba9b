/*
 * Whether the deflection chart is drawn for the application or for a document.
 */
namespace Garvobex.TotalStation.Tools.Deflection.Logic
{
    public enum DeflectionChartMode
    {
        Application,
        Document,
    }
}
