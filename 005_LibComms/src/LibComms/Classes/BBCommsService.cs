/*
 * Talks to a remote BB client over TCP using a small byte protocol. Each call sends an opcode and
 * then reads one-byte replies, where OP_NACK is followed by a length-prefixed error string. The
 * list overloads call the single-address overloads, which queue the work on thread-pool tasks and
 * return at once. Each safe* wrapper turns exceptions into status text, and each *Impl opens its
 * own connection, runs the exchange and closes it. Results, progress and errors reach the caller
 * only through the IUISync given to the constructor, and every connection reads the shared
 * SOCKET_TIMEOUT field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Net;
using LibCommon;

namespace LibComms
{
    public class BBCommsService
    {
        // Socket connect/disconnect timeout
        int LISTEN_PORT = 19571;
        /// <summary>
        /// Milliseconds, applied to SendTimeout and ReceiveTimeout of each new TcpClient;
        /// TcpClient.Connect does not use these values. uploadMediaImpl can raise this field, and
        /// the raised value then applies to every later connection made by this instance.
        /// </summary>
        int SOCKET_TIMEOUT = 2000;

        //
        // OPCODES
        //
        const byte OP_ACK = 99;
        const byte OP_NACK = 88;
        const byte OP_STATUS = 3;
        const byte OP_CHK_SPACE = 4;
        const byte OP_PACKAGE = 5;
        const byte OP_CHK_SPACE_MEDIA = 6;
        const byte OP_GET_INFO_LIST_MEDIA = 7;
        const byte OP_CLEAR_MEDIA = 9;
        const byte OP_UPLOAD_MEDIA = 10;

        const int BYTES_PER_KB = 1024;
        const int BUFFER_LEN = 8192;
        /// <summary>
        /// Progress is posted after every 512 KB written; with 8192-byte chunks that is once every
        /// 64 chunks.
        /// </summary>
        const int REPORT_AFTER = (512 * BYTES_PER_KB);
        const int BYTES_PER_MB = 1048576;

        static readonly string[] SizeSuffixes =
                   { "bytes", "KB", "MB", "GB", "TB", "PB", "EB", "ZB", "YB" };

        /// <summary>
        /// Picks the unit from the base-1024 logarithm of the byte count, then scales and rounds.
        /// Example: 1536 gives a log of about 1.06, so i = 1 and 1536 / 1024 = 1.5, which prints as
        /// "2 KB" with no decimals or "1.5 KB" with one. For 0, Math.Log returns negative infinity
        /// and Math.Max clamps the index to 0.
        /// </summary>
        private string SizeSuffix(Int64 value, int decimalPlaces = 0)
        {
            if (value < 0) { throw new ArgumentException("Bytes should not be negative", "value"); }

            int i = (int)Math.Max(0, Math.Log(value, BYTES_PER_KB));

            double adjustedSize = Math.Round(value / Math.Pow(BYTES_PER_KB, i), decimalPlaces);

            return string.Format("{0} {1}", adjustedSize, SizeSuffixes[i]);
        }

        /// <summary>
        /// Receives every status string, info list and uploading flag, and is called from
        /// thread-pool threads rather than the caller's thread.
        /// </summary>
        IUISync m_sync;

        public BBCommsService(IUISync sync)
        {
            m_sync = sync;
        }

        public void GetInfoList(List<IPAddress> ipaddresses)
        {
            foreach(var ip in ipaddresses)
            {
                GetInfoList(ip);
            }
        }

        public void GetInfoList(IPAddress ipaddress)
        {
            // The outer task only queues the inner one, so neither this method nor the outer task
            // waits for the network exchange.
            Task.Factory.StartNew(() =>
            {
                Task.Factory.StartNew(() => { safeGetInfoList(ipaddress); });
            });
        }

        /// <summary>
        /// Always ends by posting the list, even after an error. The receiver gets an empty list if
        /// the request failed before any entry was read, or a partial one if reading stopped
        /// mid-list.
        /// </summary>
        void safeGetInfoList(IPAddress ipaddress)
        {
            List<BBClientInfo> infolist = new List<BBClientInfo>();

            m_sync.UpdateBBStatus(ipaddress, "Get BBClients List...");

            try
            {
                getInfoListImpl(ipaddress, infolist);
            }
            catch (Exception ex)
            {
                m_sync.UpdateBBStatus(ipaddress, ex.Message);
            }

            m_sync.UpdateBBStatus(ipaddress, infolist); 
        }

        /// <summary>
        /// Reply layout is an ack byte, a one-byte entry count, and then for each entry a
        /// length-prefixed name followed by four big-endian Int32 counters.
        /// </summary>
        void getInfoListImpl(IPAddress ipaddress, List<BBClientInfo> Clients)
        {
            TcpClient client = new TcpClient();

            // Set the client timeouts
            client.SendTimeout = client.ReceiveTimeout = SOCKET_TIMEOUT;

            // Connect
            client.Connect(ipaddress, LISTEN_PORT);
            BinaryReader reader = new BinaryReader(client.GetStream());
            BinaryWriter writer = new BinaryWriter(client.GetStream());

            // Send the opcode
            writer.Write(OP_GET_INFO_LIST_MEDIA);
            writer.Flush();

            // Only OP_NACK counts as a refusal; any other first byte is accepted as an
            // acknowledgement.
            if (reader.ReadByte() == OP_NACK)
            {
                m_sync.UpdateBBStatus(ipaddress, readString(reader));
                client.Close();
                return;
            }

            byte listCount = reader.ReadByte();
            // A count byte equal to OP_NACK is handled as a refusal followed by an error string,
            // not as an entry count.
            if (listCount == OP_NACK)
            {
                m_sync.UpdateBBStatus(ipaddress, readString(reader));
                client.Close();
                return;
            }

            Clients.Clear();

            for (int i = 0; i < listCount; i++)
            {
                String name = readString(reader);
                int count = IPAddress.NetworkToHostOrder(reader.ReadInt32());
                int part = IPAddress.NetworkToHostOrder(reader.ReadInt32());
                int inprogress = IPAddress.NetworkToHostOrder(reader.ReadInt32());
                int completed = IPAddress.NetworkToHostOrder(reader.ReadInt32());

                Clients.Add(new BBClientInfo(name, count, part, inprogress, completed));
            }

            client.Close();
        }

        public void ClearMedia(List<IPAddress> ipaddresses, string bbName)
        {
            foreach(var ip in ipaddresses)
            {
                ClearMedia(bbName, ip);
            }
        }

        public void ClearMedia(string bbName, IPAddress ipaddress)
        {
            Task.Factory.StartNew(() =>
            {
                Task.Factory.StartNew(() => { safeClearMedia(bbName, ipaddress); });
            });
        }

        /// <summary>
        /// Posts the start message and any exception text; success and NACK messages are posted
        /// from clearMediaImpl itself.
        /// </summary>
        void safeClearMedia(string bbName, IPAddress ipaddress)
        {
            m_sync.UpdateBBStatus(ipaddress, "Clear media...");

            try
            {
                clearMediaImpl(bbName, ipaddress);
            }
            catch(Exception ex)
            {
                m_sync.UpdateBBStatus(ipaddress, ex.Message);
            }
        }

        /// <summary>
        /// The exchange is the opcode, an ack byte, the client name, a second ack byte, and then a
        /// third byte that arrives once the server has finished. If any of the three bytes is
        /// OP_NACK, the server's error string becomes the status and the call ends.
        /// </summary>
        void clearMediaImpl(string bbName, IPAddress ipaddress)
        {
            TcpClient client = new TcpClient();

            // Set the client timeouts
            client.SendTimeout = client.ReceiveTimeout = SOCKET_TIMEOUT;

            // Connect
            client.Connect(ipaddress, LISTEN_PORT);
            BinaryReader reader = new BinaryReader(client.GetStream());
            BinaryWriter writer = new BinaryWriter(client.GetStream());

            // Send the opcode
            writer.Write(OP_CLEAR_MEDIA);
            writer.Flush();

            if (reader.ReadByte() == OP_NACK)
            {
                m_sync.UpdateBBStatus(ipaddress, readString(reader));
                client.Close();
                return;
            }

            // Then the client name
            writeString(writer, bbName);
            if (reader.ReadByte() == OP_NACK)
            {
                m_sync.UpdateBBStatus(ipaddress, readString(reader));
                client.Close();
                return;
            }

            // Server receives OK and now waits for file transfer to complete
            if (reader.ReadByte() == OP_NACK)
            {
                m_sync.UpdateBBStatus(ipaddress, readString(reader));
                client.Close();
                return;
            }

            m_sync.UpdateBBStatus(ipaddress, "Success clearing media");

            client.Close();
        }

        public void UploadMedia(string bbName, string filename, List<IPAddress> ipaddresses)
        {
            foreach(var ip in ipaddresses)
            {
                UploadMedia(bbName, filename, ip);
            }
        }

        // Uploads the supplied media file (not a pkg)
        public void UploadMedia(string bbName, string filename, IPAddress ipaddress)
        {
            // The whole file is read into memory on the pool thread. If reading fails, the error
            // is posted as status and nothing is sent.
            Task.Factory.StartNew(() =>
            {
                byte[] payload;
                try
                {
                    payload = File.ReadAllBytes(filename);
                }
                catch (Exception e)
                {
                    m_sync.UpdateBBStatus(ipaddress, e.Message);
                    return;
                }
                // Only the file name, without its directory, goes to the server; payload.Length
                // becomes the declared content length.
                Task.Factory.StartNew(() => { safeUploadMedia(bbName, Path.GetFileName(filename), ipaddress, payload, payload.Length); });
            });
        }

        /// <summary>
        /// Sets the uploading flag before the transfer and clears it on both the success path and
        /// the failure path, so the flag does not stay set after an exception.
        /// </summary>
        void safeUploadMedia(string bbName, string fileNameOnly, IPAddress ipaddress, byte[] data, long contentLength)
        {
            m_sync.UpdateBBStatus(ipaddress, "Starting transfer...");

            try
            {
                m_sync.MainSetUploading(ipaddress.ToString(), true);

                uploadMediaImpl(bbName, fileNameOnly, ipaddress, data, contentLength);

            }
            catch (Exception ex)
            {
                m_sync.UpdateBBStatus(ipaddress, ex.Message);
                m_sync.MainSetUploading(ipaddress.ToString(), false);
                return;
            }

            m_sync.UpdateBBStatus(ipaddress, "Transfer completed.");
            m_sync.MainSetUploading(ipaddress.ToString(), false);
        }

        /// <summary>
        /// The exchange is the opcode, the name, an 8-byte length and the file name, each answered
        /// by one byte, then OP_PACKAGE, the length again and the raw data. Unlike the other Impl
        /// methods, a NACK here throws InvalidOperationException carrying the server's text, which
        /// safeUploadMedia posts.
        /// </summary>
        void uploadMediaImpl(string bbName, string filename, IPAddress ipaddress, byte[] data, long contentLength)
        {
            // make the timeout longer based on the file size
            SOCKET_TIMEOUT = Math.Max(SOCKET_TIMEOUT, (int)contentLength / 1000);

            TcpClient client = new TcpClient();

            // Set the client timeouts
            client.SendTimeout = client.ReceiveTimeout = SOCKET_TIMEOUT;

            // Connect
            client.Connect(ipaddress, LISTEN_PORT);
            BinaryReader reader = new BinaryReader(client.GetStream());
            BinaryWriter writer = new BinaryWriter(client.GetStream());

            // Send the opcode
            writer.Write(OP_UPLOAD_MEDIA);
            writer.Flush();

            byte err = reader.ReadByte();

            if (err == OP_NACK)
            {
                string msg = readString(reader);
                client.Close();
                throw new InvalidOperationException(msg);
            }

            writeString(writer, bbName);
            writer.Flush();

            err = reader.ReadByte();
            if (err == OP_NACK)
            {
                string msg = readString(reader);
                client.Close();
                throw new InvalidOperationException(msg);
            }

            // HostToNetworkOrder on a long yields an eight-byte big-endian value.
            writer.Write(IPAddress.HostToNetworkOrder(contentLength));
            writer.Flush();

            err = reader.ReadByte();
            if (err == OP_NACK)
            {
                string msg = readString(reader);
                client.Close();
                throw new InvalidOperationException(msg);
            }

            // Now write the filename without the path
            writeString(writer, filename);
            writer.Flush();

            err = reader.ReadByte();
            if (err == OP_NACK)
            {
                string msg = readString(reader);
                client.Close();
                throw new InvalidOperationException(msg);
            }

            // Now write the opcode
            writer.Write(OP_PACKAGE);

            // Now write the file length
            writer.Write(IPAddress.HostToNetworkOrder((long)data.Length));

            // Now write the file data
            int BytesSent = 0;
            // Counts down from REPORT_AFTER so that progress is posted each time another 512 KB
            // has been written.
            int byteCount = REPORT_AFTER;
            while (true)
            {
                int bytesLeft = data.Length - BytesSent;
                if (bytesLeft <= 0)
                    break;

                if (BUFFER_LEN < bytesLeft)
                    bytesLeft = BUFFER_LEN;

                writer.Write(data, BytesSent, bytesLeft);

                BytesSent += bytesLeft;
                byteCount -= bytesLeft;
                if (byteCount <= 0)
                {
                    byteCount = REPORT_AFTER;
                    // Example: for a 2,097,152-byte file, progress reads 25.00%, 50.00%, 75.00%
                    // and 100.00%.
                    m_sync.UpdateBBStatus(ipaddress, String.Format("Completed: {0:f2}%.", ((float)BytesSent / (float)data.Length) * 100.0f));
                }
            }

            writer.Flush();

            // Server receives the package and requests it be installed
            if (OP_ACK != reader.ReadByte())
            {
                throw new InvalidOperationException();
            }

            client.Close();
        }

        static string stringFromBytes(Int64 bytes)
        {
            // The test is strictly greater than, so exactly 1,048,576 bytes prints as "1024.00 KB"
            // and 1,048,577 bytes as "1.00 MB".
            if (bytes > BYTES_PER_MB)
            {
                return string.Format("{0:f2} MB", (((float)bytes / BYTES_PER_MB)));
            }
            else
            {
                return string.Format("{0:f2} KB", (((float)bytes / BYTES_PER_KB)));
            }
        }

        // Read and convert a byte length to a string
        static string readString(BinaryReader reader)
        {
            // Expects a two-byte big-endian length and then that many ASCII bytes; ReadBytes
            // returns fewer bytes if the stream ends early.
            short netStrLen = reader.ReadInt16();
            int strByteLength = IPAddress.NetworkToHostOrder(netStrLen);
            byte[] str = reader.ReadBytes(strByteLength);
            return Encoding.ASCII.GetString(str);
        }

        // Convert, prepend length and send the string as an ascii byte array.
        void writeString(BinaryWriter stream, string str)
        {
            // Unlike readString, the length prefix here is a single byte, cast from the character
            // count, so the string must be at most 255 characters to be sent whole.
            byte byteLength = (byte)str.Length;
            byte[] Buffer = new byte[byteLength];
            Encoding.ASCII.GetBytes(str, 0, byteLength, Buffer, 0);
            // first, write the length
            stream.Write(byteLength);
            // then write the string
            stream.Write(Buffer);
            stream.Flush();
        }
        byte[] GetBytes(string str)
        {
            // Copies the raw UTF-16 code units, two bytes per character in the machine's byte
            // order, with no text encoding step.
            byte[] bytes = new byte[str.Length * sizeof(char)];
            System.Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
            return bytes;
        }

        // Convert trhe string to byte array
        byte[] GetBytes(string str, out int length)
        {
            length = str.Length;
            byte[] bytes = new byte[length * sizeof(char)];
            System.Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
            return bytes;
        }
    }
}
