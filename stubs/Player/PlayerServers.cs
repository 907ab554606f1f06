// Stand-in for an Android "1Droid" display: its TCP side (content 16179, text commands 1957,
// bulletin-board areas 19571). See Player.cs.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using LibCommon;

namespace Player
{
    public partial class Player
    {
        const byte OP_STATUS = 3, OP_CHK_SPACE = 4, OP_PACKAGE = 5, OP_CHK_SPACE_MEDIA = 6;
        const byte OP_CONFIG_GET = 11, OP_LOG_GET = 12, OP_SCREENSHOT_TAKE = 13, OP_SCREENSHOT_GET = 14;
        const byte BB_ACK = 99, BB_NACK = 88, BB_INFO_LIST = 7, BB_CLEAR = 9, BB_UPLOAD = 10;

        string ScreenshotFile
        {
            get { return Path.Combine(m_folder, "screenshot.jpg"); }
        }

        void serve(int port, Action<BinaryReader, BinaryWriter> handle)
        {
            TcpListener listener = new TcpListener(m_address, port);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                if (m_stopped && port != 5555)
                {
                    client.Close();
                    continue;
                }
                startThread(() =>
                {
                    using (client)
                    {
                        try
                        {
                            NetworkStream stream = client.GetStream();
                            handle(new BinaryReader(stream), new BinaryWriter(stream));
                        }
                        catch (EndOfStreamException)
                        {
                            // a port ping: connected and closed
                        }
                        catch (Exception e)
                        {
                            locked(() => log(ERROR, "TCP " + port + ": " + e.Message));
                        }
                    }
                });
            }
        }

        void locked(Action action)
        {
            lock (locker)
            {
                action();
            }
        }

        static long int64(BinaryReader reader)
        {
            return IPAddress.NetworkToHostOrder(reader.ReadInt64());
        }

        // ---- TCP 16179: design and media uploads, config/log pulls, screenshots ----

        void onContent(BinaryReader reader, BinaryWriter writer)
        {
            byte op = reader.ReadByte();
            switch (op)
            {
                case OP_CHK_SPACE:
                    if (!checkSpace(reader, writer)) return;
                    receivePackage(reader, writer, DesignFile);
                    locked(() => log(INFO, "Design received: " + new FileInfo(DesignFile).Length + " bytes"));
                    break;
                case OP_CHK_SPACE_MEDIA:
                    if (!checkSpace(reader, writer)) return;
                    int nameLength = IPAddress.NetworkToHostOrder(reader.ReadInt32());
                    string name = Path.GetFileName(Encoding.UTF8.GetString(reader.ReadBytes(nameLength)));
                    if (name.Length == 0)
                    {
                        writer.Write(NACK);
                        return;
                    }
                    writer.Write(ACK);
                    Directory.CreateDirectory(Path.Combine(m_folder, "media"));
                    receivePackage(reader, writer, Path.Combine(m_folder, "media", name));
                    locked(() => log(INFO, "Media received: " + name));
                    break;
                case OP_CONFIG_GET:
                case OP_LOG_GET:
                case OP_SCREENSHOT_GET:
                    string file = op == OP_CONFIG_GET ? DesignFile : op == OP_LOG_GET ? LogFile : ScreenshotFile;
                    byte[] content = new byte[0];
                    locked(() => { if (File.Exists(file)) content = File.ReadAllBytes(file); });
                    writer.Write(IPAddress.HostToNetworkOrder(content.Length));
                    writer.Write(content);
                    writer.Flush();
                    if (content.Length > 0) reader.ReadByte();
                    break;
                case OP_SCREENSHOT_TAKE:
                    locked(takeScreenshot);
                    break;
            }
        }

        bool checkSpace(BinaryReader reader, BinaryWriter writer)
        {
            long length = int64(reader);
            long free = freeSpace();
            if (length > free)
            {
                writer.Write(NACK);
                writer.Write(IPAddress.HostToNetworkOrder(free));
                return false;
            }
            writer.Write(ACK);
            return true;
        }

        // [OP_PACKAGE, int64 length, bytes], answered with 1 once saved
        void receivePackage(BinaryReader reader, BinaryWriter writer, string target)
        {
            if (reader.ReadByte() != OP_PACKAGE) throw new InvalidDataException("package expected");
            long length = int64(reader);
            string partial = target + ".part";
            using (FileStream file = File.Create(partial))
            {
                byte[] buffer = new byte[8192];
                for (long left = length; left > 0;)
                {
                    int read = reader.Read(buffer, 0, (int)Math.Min(buffer.Length, left));
                    if (read == 0) throw new EndOfStreamException();
                    file.Write(buffer, 0, read);
                    left -= read;
                }
            }
            locked(() =>
            {
                File.Delete(target);
                File.Move(partial, target);
            });
            writer.Write(ACK);
        }

        // What the screen shows: the display's name, size and current design.
        void takeScreenshot()
        {
            using (Bitmap bitmap = new Bitmap(m_width, m_height))
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Font font = new Font(FontFamily.GenericSansSerif, Math.Max(8, m_height / 20)))
            {
                g.Clear(Color.MidnightBlue);
                string design = File.Exists(DesignFile) ? "design.zip, " + new FileInfo(DesignFile).Length + " bytes" : "no design";
                string text = m_name + "\n" + m_address + "  " + m_width + "x" + m_height + "\n" + design + "\n" + DateTime.Now;
                g.DrawString(text, font, Brushes.White, m_width / 20, m_height / 20);
                bitmap.Save(ScreenshotFile, ImageFormat.Jpeg);
            }
            log(INFO, "Screenshot taken");
        }

        // ---- TCP 1957: text commands [int32 length, UTF-8 text], answered ACK or NACK (unknown) ----

        void onCommand(BinaryReader reader, BinaryWriter writer)
        {
            int length = IPAddress.NetworkToHostOrder(reader.ReadInt32());
            string[] words = Encoding.UTF8.GetString(reader.ReadBytes(length)).Split(' ');
            bool known = words.Length == 3 && words[0] == "AUDIO-IN" && (words[1] == "true" || words[1] == "false");
            if (known)
            {
                locked(() =>
                {
                    m_audioIn = words[1] == "true" ? words[2] : "off";
                    log(INFO, "Audio in: " + m_audioIn);
                });
            }
            writer.Write(known ? ACK : NACK);
        }

        // ---- TCP 19571: bulletin-board areas (ACK 99, NACK 88 + int16-length text) ----

        void onBulletinBoard(BinaryReader reader, BinaryWriter writer)
        {
            byte op = reader.ReadByte();
            if (op != BB_INFO_LIST && op != BB_CLEAR && op != BB_UPLOAD)
            {
                bbNack(writer, "Unknown request " + op);
                return;
            }
            writer.Write(BB_ACK);
            if (op == BB_INFO_LIST)
            {
                writer.Write((byte)m_areas.Count);
                foreach (BBClientInfo area in m_areas)
                {
                    writer.Write(str16(area.Name));
                    writer.Write(concat(be(area.X), be(area.Y), be(area.Width), be(area.Height)));
                }
                return;
            }

            string name = Encoding.ASCII.GetString(reader.ReadBytes(reader.ReadByte()));
            if (!m_areas.Any(a => a.Name == name))
            {
                bbNack(writer, "No area named " + name);
                return;
            }
            writer.Write(BB_ACK);
            string folder = Path.Combine(m_folder, "bb", name);
            Directory.CreateDirectory(folder);

            if (op == BB_CLEAR)
            {
                locked(() =>
                {
                    foreach (string file in Directory.GetFiles(folder)) File.Delete(file);
                    log(INFO, "BB area cleared: " + name);
                });
                writer.Write(BB_ACK);
                return;
            }

            long total = int64(reader);
            if (total > freeSpace())
            {
                bbNack(writer, "Not enough space");
                return;
            }
            writer.Write(BB_ACK);
            string fileName = Path.GetFileName(Encoding.ASCII.GetString(reader.ReadBytes(reader.ReadByte())));
            writer.Write(BB_ACK);
            receivePackage(reader, new BinaryWriter(Stream.Null), Path.Combine(folder, fileName));
            writer.Write(BB_ACK);
            locked(() => log(INFO, "BB media received: " + name + "/" + fileName));
        }

        void bbNack(BinaryWriter writer, string text)
        {
            writer.Write(BB_NACK);
            writer.Write(str16(text));
        }
    }
}
