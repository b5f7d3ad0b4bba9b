/*
 * Turns a GeoCom reply line into a ParsedResponse by matching one regex and converting its
 * captured groups; a non-matching reply throws ApplicationException.
 */
using System.Text.RegularExpressions;

namespace Garvobex.TotalStation.Lib.GeoCom
{
    public class ResponseParser : IResponseParser
    {
        private readonly Regex _responseRegex;

        public ResponseParser()
        {
            // Unanchored, so text before %R1P is skipped; Singleline lets the parameters group
            // cross line breaks, leaving any trailing CR/LF in the last parameter.
            _responseRegex = new Regex(@"%R1P,(?<geocomreturncode>\d+),(?<transactionid>\d+):(?<rpcreturncode>\d+)(?<parameters>.*)",
                RegexOptions.Singleline | RegexOptions.IgnoreCase);
        }

        public ParsedResponse Parse(string response)
        {
            var parsedResponse = new ParsedResponse();

            Match match = _responseRegex.Match(response);
            
            if (!match.Success)
                throw new System.ApplicationException("Failed to parse response string.");
            
            // Digits always match here, but int.Parse still throws OverflowException for runs too
            // long for int.
            parsedResponse.GeoComReturnCode = int.Parse(match.Groups["geocomreturncode"].Value);
            parsedResponse.TransactionId = int.Parse(match.Groups["transactionid"].Value);
            // The cast accepts any number, including ones with no named RpcReturnCode member.
            parsedResponse.RpcReturnCode = (RpcReturnCode) int.Parse(match.Groups["rpcreturncode"].Value);
            // For "%R1P,0,7:0,1,2" the codes are 0, 7, 0 and the rest ",1,2" splits to "1" and
            // "2"; RemoveEmptyEntries drops the empty leading piece.
            parsedResponse.Parameters = match.Groups["parameters"].Value.Split(",".ToCharArray(),
                                                                               System.StringSplitOptions
                                                                                     .RemoveEmptyEntries);
            return parsedResponse;
        }
        
    }
}
