/*
 * Holds a screen point together with the boom and feed matrix indexes it stands for.
 */
namespace Garvobex.TotalStation.Tools.Deflection.Logic
{
    using Atlas.Common.AcMath;

    public class ClickablePoint
    {
        public AcPoint GuiPoint;

        public int BoomIndex;

        public int FeedIndex;

        public bool RepresentsFirstUnmeasuredValue;
    }
}
