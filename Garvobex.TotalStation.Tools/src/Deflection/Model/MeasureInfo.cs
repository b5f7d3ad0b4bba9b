/*
 * Holds the session's header details plus the rig distances that MeasureData uses to bound its
 * cursor.
 */
namespace Garvobex.TotalStation.Tools.Deflection.Model
{
    using System;


    [Serializable]
    public class MeasureInfo
    {
        public MeasureInfo(RigDistances rigDistances)
        {
            RigDistances = rigDistances;
        }

        public string RigNumber { get; set; }

        public string BoomType { get; set; }

        public DateTime Date { get; set; }

        public string OperatorName { get; set; }

        public string MeasurePlace { get; set; }

        public RigDistances RigDistances { get; set; }

        public string AutoBackupFileName { get; set; }
    }
}
