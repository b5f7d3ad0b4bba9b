/*
 * Holds the parts of one decoded reply; both int fields stay at int.MinValue until something
 * assigns them.
 */
namespace Garvobex.TotalStation.Lib.GeoCom
{
    public class ParsedResponse
    {
        public RpcReturnCode RpcReturnCode;
        public string[] Parameters;
        public int GeoComReturnCode = int.MinValue;
        public int TransactionId = int.MinValue;
    }
}
