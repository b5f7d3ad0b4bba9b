/*
 * Builds the axis fault result from a parsed GeoCom response by reading its first parameter as a
 * double.
 */
namespace Garvobex.TotalStation.Lib.GeoCom.ResponsBuilders
{
    public class TmcGetAngleAxisFaultResponsBuilder : ResponsBuilderBase<TMC_GET_ANGLE_AXIS_FAULT>
    {
        public override TMC_GET_ANGLE_AXIS_FAULT Build(ParsedResponse response)
        {
            return new TMC_GET_ANGLE_AXIS_FAULT
            {
                AxisFault = ParseDouble(response.Parameters[0])
            };
        }
    }
}
