/*
 * Builds the horizontal collimation result from a parsed GeoCom response by reading its first
 * parameter as a double into HzCol.
 */
namespace Garvobex.TotalStation.Lib.GeoCom.ResponsBuilders
{
    public class TmcGetAngleHorizontalCollimationErrorResponsBuilder : ResponsBuilderBase<TMC_GET_ANGLE_COL_FAULT>
    {
        public override TMC_GET_ANGLE_COL_FAULT Build(ParsedResponse response)
        {
            return new TMC_GET_ANGLE_COL_FAULT()
            {
                HzCol = ParseDouble(response.Parameters[0])
            };
        }
    }
}
