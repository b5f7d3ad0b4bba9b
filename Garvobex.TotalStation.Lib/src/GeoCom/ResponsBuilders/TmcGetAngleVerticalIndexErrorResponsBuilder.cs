/*
 * Builds the vertical index result from a parsed GeoCom response by reading its first parameter as
 * a double into VIndex.
 */
namespace Garvobex.TotalStation.Lib.GeoCom.ResponsBuilders
{
    public class TmcGetAngleVerticalIndexErrorResponsBuilder : ResponsBuilderBase<TMC_GET_ANGLE_V_INDEX>
    {
        public override TMC_GET_ANGLE_V_INDEX Build(ParsedResponse response)
        {
            return new TMC_GET_ANGLE_V_INDEX()
            {
                VIndex = ParseDouble(response.Parameters[0])
            };
        }
    }
}
