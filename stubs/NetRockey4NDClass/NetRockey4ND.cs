// Stand-in for the key maker's .NET wrapper of the network Rockey4ND client. It behaves as if no
// licence server answers: every command answers with the client's network error code and no
// parameter or buffer is changed.
namespace NetRockey4NDClass
{
    public class NetRockey4ND
    {
        /// <summary>
        /// The client's ERR_NET_NETERROR code.
        /// </summary>
        private const uint ErrNetNetError = 0x3ea;

        public uint NetRockey(ushort function, ref ushort handle, ref uint lp1, ref uint lp2, ref ushort p1, ref ushort p2, ref ushort p3, ref ushort p4, byte[] buffer)
        {
            return ErrNetNetError;
        }
    }
}
