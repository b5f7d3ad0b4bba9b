/*
 * Builds the incline index result from a parsed GeoCom response, reading the first parameter into
 * LIndex and the second into QIndex, both as doubles.
 */
namespace Garvobex.TotalStation.Lib.GeoCom.ResponsBuilders
{
    public class TmcGetInclineIndexErrorsResponsBuilder : ResponsBuilderBase<TMC_GET_INCLINE_INDEX>
    {
        public override TMC_GET_INCLINE_INDEX Build(ParsedResponse response)
        {
            return new TMC_GET_INCLINE_INDEX()
            {
                LIndex = ParseDouble(response.Parameters[0]),
                QIndex = ParseDouble(response.Parameters[1]),
            };
        }
    }
}
