/*
 * Holds one prism's reading: the measured angles, the 3D position and whether it has been
 * measured.
 */
namespace Garvobex.TotalStation.Tools.Deflection.Model
{
    using System;
    using Atlas.Common.AcMath;
    using Garvobex.TotalStation.Lib.GeoCom.TotalStation;

    [Serializable]
    public class PrismData
    {
        public MeasureAngleResult Angles { get; set; }

        public bool IsMeasured { get; set; }

        public AcPoint Position;

        /// <summary>
        /// Resets the reading to unmeasured, with a default position and no angles.
        /// </summary>
        public void ClearData()
        {
            Position = default(AcPoint);
            Angles = null;
            IsMeasured = false;
        }

        public PrismData Copy()
        {
            return new PrismData
            {
                Position = Position,
                Angles = Angles,
                IsMeasured = IsMeasured
            };
        }
    }
}
