/*
 * Describes one calibration step for the UI: its state number, names, texts, button label, images
 * and an optional highlight circle.
 */
using Atlas.Common;
using Garvobex.TotalStation.Tools.Properties;
using System.Drawing;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic
{
    public class StateInfo
    {
        public const int DefaultImageSelectionDiameter = 42;
        public StateInfo()
        {
            // By default a step gets the generic perform-step button text, a selection diameter of
            // 42 and no image height.
            ButtonText = Resources.PERFORM_STEP;
            ImageSelectionDiameter = DefaultImageSelectionDiameter;
            ImageHeight = Maybe<int>.Nothing;
        }

        public int State { get; set; }
        public string StateName { get; set; }
        public string LongInfo { get; set; }
        public string ButtonText { get; set; }
        public Bitmap Image { get; set; }
        public Point ImageSelectionCoordinate { get; set; }
        public int ImageSelectionDiameter { get; set; }
        public bool ShowSelection { get; set; }
        public Bitmap HelpImage { get; set; }
        public Maybe<int> ImageHeight { get; set; }
    }
}
