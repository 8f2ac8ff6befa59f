/*
 * Gives the first address that DNS resolves for this machine's own host name.
 */
using System.Net;

namespace LanlaNex.Platform.Utility
{
    public class Network
    {
        public static IPAddress IPAddress 
        {
            get
            {
                return Dns.GetHostEntry(Dns.GetHostName()).AddressList[0];
            }
        }

        private Network() {}
    }
}
