using System.Net;

namespace LibComms
{
    /// <summary>
    /// Receives the datagrams a messaging or logging service gets from the displays.
    /// </summary>
    public interface IMessageSink
    {
        void SinkMessage(IPAddress source, byte[] data, int length);
    }
}
