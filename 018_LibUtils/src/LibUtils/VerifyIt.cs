using System.Net.NetworkInformation;

namespace LibUtils
{
    /// <summary>Checks made before work is sent to a display.</summary>
    public static class VerifyIt
    {
        /// <summary>True when the host answers an ICMP echo (ping) within a second.</summary>
        public static bool PingHost(string nameOrAddress)
        {
            try
            {
                using (Ping ping = new Ping())
                {
                    return ping.Send(nameOrAddress, 1000).Status == IPStatus.Success;
                }
            }
            catch (PingException)
            {
                return false;
            }
        }
    }
}
