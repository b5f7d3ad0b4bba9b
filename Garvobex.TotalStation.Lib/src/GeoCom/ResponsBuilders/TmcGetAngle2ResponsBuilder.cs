namespace Garvobex.TotalStation.Lib.GeoCom.ResponsBuilders
{
    public class TmcGetAngle2ResponsBuilder : ResponsBuilderBase<TMC_GET_ANGLE_2>
    {
        /// <summary>
        /// Reads 20 parameters in reply order: the corrected angle (Hz, V, accuracy, time, the four
        /// incline fields, face), then the raw incline (valid flag, Hz, the four incline fields),
        /// then the raw angle (valid flag, Hz, V, accuracy, time). Fewer parameters throw on the
        /// index.
        /// </summary>
        public override TMC_GET_ANGLE_2 Build(ParsedResponse response)
        {
            var p = response.Parameters;
            return new TMC_GET_ANGLE_2
            {
                Angle = new TMC_ANGLE
                {
                    dHz = ParseDouble(p[0]),
                    dV = ParseDouble(p[1]),
                    dAngleAccuracy = ParseDouble(p[2]),
                    AngleTime = ParseLong(p[3]),
                    Incline = ParseIncline(p, 4),
                    eFace = (TMC_FACE)ParseInt(p[8])
                },
                RawIncline = new RAW_INCLINE
                {
                    InclineValid = (BOOLE)ParseInt(p[9]),
                    InclineHz = ParseDouble(p[10]),
                    Incline = ParseIncline(p, 11)
                },
                RawAngle = new RAW_ANGLE
                {
                    AngleValid = (BOOLE)ParseInt(p[15]),
                    HzRaw = ParseDouble(p[16]),
                    VRaw = ParseDouble(p[17]),
                    AngleAccuracyRaw = ParseDouble(p[18]),
                    AngleTime = ParseLong(p[19])
                }
            };
        }

        /// <summary>
        /// Cross incline, length incline, accuracy and time, starting at the given index.
        /// </summary>
        private TMC_INCLINE ParseIncline(string[] p, int index)
        {
            return new TMC_INCLINE
            {
                dCrossIncline = ParseDouble(p[index]),
                dLengthIncline = ParseDouble(p[index + 1]),
                dAccuracyIncline = ParseDouble(p[index + 2]),
                InclineTime = ParseLong(p[index + 3])
            };
        }
    }
}
