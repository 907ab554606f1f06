/*
 * Shared static network settings: the multicast and broadcast group addresses and the ports for
 * messaging, logging and downloads. The fields are mutable statics rather than constants, so they
 * can be reassigned at run time.
 */
namespace LibComms
{
    public static class CONFIG
    {

        public static string MESSAGING_MULTICAST_ADDRESS = "233.252.14.1";    
        public static string LOGGING_MULTICAST_ADDRESS = "233.252.14.3";      
        public static string MESSAGING_BROADCAST_ADDRESS = "255.255.255.255";          

        public static int MESSAGING_PORT = 16180;
        public static int LOGGING_PORT = 16183;         
        public static int DOWNLOAD_PORT = 16179;
        public static bool USE_PORT_DISCOVERY = false;

    }
}
