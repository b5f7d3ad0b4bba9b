/*
 * Creates an ISerialPort for a given port name.
 */
namespace Garvobex.TotalStation.Lib.GeoCom
{
    public interface ISerialPortFactory
    {
        ISerialPort Create(string portName);
    }
}
