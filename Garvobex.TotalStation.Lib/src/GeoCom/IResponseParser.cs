/*
 * Turns one raw reply string into a ParsedResponse.
 */
namespace Garvobex.TotalStation.Lib.GeoCom
{
    public interface IResponseParser
    {
        ParsedResponse Parse(string response);
    }
}
