/*
 * Plain header data for a measuring session: rig and operator details, the drill plan, two laser
 * navigation points and the reference depth that depth deviations are measured against.
 */
using Atlas.Common.AcMath;
using System;

namespace Garvobex.TotalStation.Tools.Precision.Model
{
    public class MeasureInfo
    {
        public string RigNumber;
        public RigType RigType;
        public DateTime Date;
        public string DrillPlanFileName;
        public string OperatorName;
        public string MeasurePlace;
        public DrillPlan DrillPlan;
        public AcPoint NavigateRigLaser;
        public AcPoint NavigateWallLaser;
        public double ReferenceDepth;
    }
}
