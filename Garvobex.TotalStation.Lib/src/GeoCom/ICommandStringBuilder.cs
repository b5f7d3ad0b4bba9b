/*
 * Builds one command string from a command number, its parameters and a transaction identifier.
 */
namespace Garvobex.TotalStation.Lib.GeoCom

{
    public interface ICommandStringBuilder
    {
        string Build(int commandNumber, object[] parameters, int transactionIdentifier);
    }
}
