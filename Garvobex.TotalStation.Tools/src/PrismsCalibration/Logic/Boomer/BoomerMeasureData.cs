/*
 * Holds the state of a Boomer measurement run. It stores the current step and the points measured
 * at each step, all in instrument coordinates except where the state handler shifts them. It also
 * holds the flag and list for optional extra points.
 */
using System.Collections.Generic;
using Atlas.Common.AcMath;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Boomer
{
  public class BoomerMeasureData : IMeasureData
  {
    public BoomerState State { get; set; }
    public AcPoint RearLaser { get; set; }
    public AcPoint FrontLaser { get; set; }
    public AcPoint Console { get; set; }
    public AcPoint RearPrism { get; set; }
    public AcPoint FrontPrism { get; set; }
    public AcPoint RigCentrePoint { get; set; }
    public bool EnableExtraMeasures { get; set; }
    public List<AcPoint> ExtraMeasures { get; set; }

    /// <summary>
    /// A new run starts at the bubble check with an empty extra-measure list, so Add can be called
    /// without a null check.
    /// </summary>
    public BoomerMeasureData()
    {
      State = BoomerState.CheckBubble;
      ExtraMeasures = new List<AcPoint>();
    }

    /// <summary>
    /// Exposes the enum's underlying integer, the same number StateInfo.State uses for each step.
    /// </summary>
    public int StateNumber => ( int )State;
  }
}
