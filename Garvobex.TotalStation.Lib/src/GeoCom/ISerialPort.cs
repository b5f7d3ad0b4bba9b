/*
 * Serial port surface that ISerialPortFactory.Create returns for a port name; BytesToRead is a
 * decimal.
 */
namespace Garvobex.TotalStation.Lib.GeoCom
{
    public interface ISerialPort
    {
        bool IsOpen { get; }

        decimal BytesToRead { get; }

        void Close();

        void Open();

        void Write(string commandString);

        string ReadExisting();
    }
}
