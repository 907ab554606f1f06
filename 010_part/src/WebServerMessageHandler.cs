/*
 * Relays web server status messages to whatever code subscribes to the static Message event;
 * SendMessage does nothing when no handler is attached.
 */
using System.Drawing;

namespace LibWebSrv
{
    public class WebServerMessageHandler
    {
        public delegate void MessageEventHandler(string ipaddress, string sMessage, Color color);
        public static event MessageEventHandler Message;

        protected WebServerMessageHandler()
        {
        }

        public static void SendMessage(string ipAddress, string sMessage, Color color)
        {
            if (Message != null)
            {
                Message(ipAddress, sMessage, color);
            }
        }
    }
}
