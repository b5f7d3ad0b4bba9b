// Stand-in for the key maker's .NET wrapper of the local Rockey4ND key driver. It behaves as if no
// key is plugged in: every command answers with the driver's "no key found" code and no parameter
// or buffer is changed.
namespace Rockey4NDClass
{
    public class Rockey4ND
    {
        /// <summary>
        /// The driver's ERR_NO_ROCKEY code.
        /// </summary>
        private const uint ErrNoRockey = 0x80300003;

        public uint Rockey(ushort function, ref ushort handle, ref uint lp1, ref uint lp2, ref ushort p1, ref ushort p2, ref ushort p3, ref ushort p4, byte[] buffer)
        {
            return ErrNoRockey;
        }
    }
}
