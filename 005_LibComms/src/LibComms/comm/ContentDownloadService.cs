/*
 * Pushes design packages and media files to networked displays over TCP, and pulls log, config and
 * screenshot files back from them. Public entry points start background tasks that drop displays
 * already uploading and prepare the payload once, then start one task per display, so transfers to
 * several displays run at the same time. Each transfer opens its own TcpClient to
 * CONFIG.DOWNLOAD_PORT and sends a one-byte opcode with big-endian lengths. It then waits for ACK,
 * NACK or status replies, streams the payload in 8 KB chunks and expects a final byte of 1.
 * Progress and results go through the IUISync given to the constructor, while screenshot results
 * go through the IUISync last passed to scheduleRetrieveImage. Each upload rewrites SOCKET_TIMEOUT
 * from its own size, and retrievals read whatever value it holds at that moment.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Drawing;
using System.Linq;

using Logging;
using LibPackaging;

namespace LibComms
{
    public class ContentDownloadService
    {
        /// <summary>
        /// Receives per-display uploading flags and status text for the main window; every upload
        /// and log/config retrieval reports through it, keyed by the display address as a string.
        /// </summary>
        private IUISync MainUiSync;
        /// <summary>
        /// Single-byte opcodes of the display protocol. Values 1 to 3 are replies read from the
        /// display, and 3 is followed by a length-prefixed ASCII string. Values 4 to 6 and 11 to 14
        /// are requests written to it.
        /// </summary>
        private const byte OP_ACK = 1;
        private const byte OP_NACK = 2;
        private const byte OP_STATUS = 3;
        const byte OP_CHK_SPACE = 4;
        const byte OP_PACKAGE = 5;
        const byte OP_CHK_SPACE_MEDIA = 6;
        private const byte OP_CONFIG_GET = 11;
        private const byte OP_LOG_GET = 12;
        private const byte OP_SCREENSHOT_TAKE = 13;
        private const byte OP_SCREENSHOT_GET = 14;

        /// <summary>
        /// Largest chunk written or read per call; the last chunk of a transfer is whatever byte
        /// count remains, which may be smaller.
        /// </summary>
        private const int BUFFER_LEN = 8192;
        /// <summary>
        /// Bytes sent between progress messages (524,288); the counter is decremented per chunk, so
        /// with full 8,192-byte chunks a report follows every 64 chunks.
        /// </summary>
        private const int REPORT_AFTER = (1024 * 512);

        /// <summary>
        /// Fixed allowance in milliseconds added to the size-based timeout of every upload and of
        /// the log/config retrieval.
        /// </summary>
        private int MIN_SOCKET_TIMEOUT = 1000 * 6;
        /// <summary>
        /// Size-based part of the socket timeout in milliseconds. It starts at 30,000, each upload
        /// overwrites it with its payload size divided by 1000, and retrievals use the current
        /// value, so it depends on which upload ran last.
        /// </summary>
        private int SOCKET_TIMEOUT = 1000 * 30;

        /// <summary>
        /// Binary units used by stringFromBytes and SizeSuffix; the package size limit in
        /// DownloadContent uses decimal megabytes instead.
        /// </summary>
        private const int BYTES_PER_KB = 1024;
        private const int BYTES_PER_MB = BYTES_PER_KB * 1024;

        private IUISync m_logUiSync;	// used for status updates in diagnostics window


        public ContentDownloadService(IUISync mainUiSync)
        {
            this.MainUiSync = mainUiSync;
        }

        /// <summary>
        /// Returns at once. Packing, size checking and scheduling run on a background task, and
        /// failures reach the caller only through errorCallback, which is invoked from that task.
        /// </summary>
        public void DownloadContent(string filename, IEnumerable<DisplayDescriptor> displays, Action<IEnumerable<string>> errorCallback)
        {
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                // Where is deferred, so Count, the status loop and each later enumeration in
                // scheduleDownloadContent re-test Uploading against the displays' state at that
                // moment.
                IEnumerable<DisplayDescriptor> validDisplays = displays.Where(screen => screen.Uploading == false);

                // With nothing eligible no status is touched, and the only result is the error
                // message.
                if(validDisplays.Count() == 0)
                {
                    errorCallback.Invoke(new List<string>() { "No screens selected for configuration upload!" });
                    return;
                }

                foreach(DisplayDescriptor screen in validDisplays)
                {
                    this.MainUiSync.MainSetStatusFromDisplay(screen.Address.ToString(), "Preparing configuration...");
                }

                // Packaging happens once for all displays; the same Packager and its stream are
                // shared by every per-display transfer scheduled later.
                Packager packager = new Packager(filename);

                if (packager.TryPack())
                {
                    // Decimal megabytes with integer division, so fractions are dropped: a
                    // PackageLength of 25,900,000 bytes gives 25 and passes a limit of 25.
                    long SizeInMb = packager.PackageLength / 1000 / 1000;

                    // Oversized packages are refused before any connection is made.
                    if (SizeInMb > LibComms.Properties.Settings.Default.MaxFileSizeInMb)
                    {
                        foreach (DisplayDescriptor screen in displays)
                        {
                            this.MainUiSync.MainSetUploading(screen.Address.ToString(), false);
                            this.MainUiSync.MainSetStatusFromDisplay(screen.Address.ToString(), "");
                        }

                        errorCallback.Invoke(new List<string> { String.Format("ZIP file size '{0}Mb' is bigger than the set limit '{1}Mb'.", SizeInMb, LibComms.Properties.Settings.Default.MaxFileSizeInMb.ToString()) });
                        return;
                    }

                    scheduleDownloadContent(validDisplays, packager, filename);
                }
                else
                {
                    // When packing fails, each eligible display is reset to idle with empty
                    // status, and the packager's own error list is passed to the callback.
                    foreach(DisplayDescriptor screen in validDisplays)
                    {
                        this.MainUiSync.MainSetUploading(screen.Address.ToString(), false);
                        this.MainUiSync.MainSetStatusFromDisplay(screen.Address.ToString(), "");
                    }

                    errorCallback.Invoke(packager.Errors);
                }
            });
        }

        /// <summary>
        /// Checks the design through a fresh Packager without packing or contacting any display,
        /// and returns its findings directly on the caller's thread.
        /// </summary>
        public List<string> VerifyDesign(string filename)
        {
            var packager = new Packager(filename);
            return packager.VerifyDesign();
        }

        /// <summary>
        /// Schedules the download of the given file to the given screens.
        /// </summary>
        private void scheduleDownloadContent(IEnumerable<DisplayDescriptor> displays, Packager packager, string filename)
        {
            // First tries to hold the whole package in memory so every display can be fed from one
            // shared array.
            byte[] data = null;

            try
            {
                // Allocation can throw when the package is too large to hold in one array;
                // catching that exception is the only trigger for the streaming path below.
                data = new byte[packager.PackageLength];
            }
            catch(Exception)
            {
                Logging.Logger.Instance.LogError("TOO BIG DESIGN FILE" + SizeSuffix(packager.ContentLength, 2));
                Logging.Logger.Instance.LogError("Will Download as LARGE CONTENT ------------");
                data = null;

                foreach (DisplayDescriptor screen in displays)
                {
                    // Copied into a per-iteration local so each task captures its own display.
                    DisplayDescriptor tmpScreen = screen;
                    System.Threading.Tasks.Task.Factory.StartNew(() =>
                    {
                        // The large-content path reads straight from PackageStream inside each
                        // task instead of from a prepared array.
                        safeDownloadLargeContent(packager, tmpScreen, filename);
                    });
                }

                // Returning here keeps the in-memory path below from running after the fallback
                // has been scheduled.
                return;
            }

            // Rewinds so the read starts at byte 0, whatever position packing left the stream in.
            packager.PackageStream.Seek(0, SeekOrigin.Begin);
            packager.PackageStream.Read(data, 0, data.Length);
           
            foreach (DisplayDescriptor screen in displays)
            {
                DisplayDescriptor tmpScreen = screen;
                System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    // All tasks read the one data array. The space check uses ContentLength, while
                    // the length sent with OP_PACKAGE is data.Length, the package size.
                    safeDownloadContent(packager, tmpScreen, data, packager.ContentLength, filename);
                });
            }
        }

        /// <summary>
        /// Wraps downloadContent for one display. It sets the uploading flag and turns any
        /// exception into that display's status text, and only on success records filename as the
        /// display's DesignFileName.
        /// </summary>
        private void safeDownloadContent(Packager pacakager, DisplayDescriptor display, byte[] data, long contentLength, string filename)
        {
            this.MainUiSync.MainSetUploading(display.Address.ToString(), true);
            this.MainUiSync.MainSetStatusFromDisplay(display.Address.ToString(), "Starting transfer...");
            try
            {
                downloadContent(pacakager, display, data, contentLength);
            }
            catch(Exception e)
            {
                this.MainUiSync.MainSetUploading(display.Address.ToString(), false);
                this.MainUiSync.MainSetStatusFromDisplay(display.Address.ToString(), e.Message);
                return;
            }

            this.MainUiSync.MainSetUploading(display.Address.ToString(), false);
            display.DesignFileName = filename;
            this.MainUiSync.MainSetStatusFromDisplay(display.Address.ToString(), "Transfer completed.");
        }

        /// <summary>
        /// Same wrapper for the streaming path; status and DesignFileName handling match
        /// safeDownloadContent.
        /// </summary>
        private void safeDownloadLargeContent(Packager pacakager, DisplayDescriptor display, string filename)
        {
            this.MainUiSync.MainSetUploading(display.Address.ToString(), true);
            this.MainUiSync.MainSetStatusFromDisplay(display.Address.ToString(), "Starting transfer Large Content...");
            try
            {
                downloadLargeContent(pacakager, display);
            }
            catch (Exception e)
            {
                this.MainUiSync.MainSetUploading(display.Address.ToString(), false);
                this.MainUiSync.MainSetStatusFromDisplay(display.Address.ToString(), e.Message);
                return;
            }

            this.MainUiSync.MainSetUploading(display.Address.ToString(), false);
            display.DesignFileName = filename;
            this.MainUiSync.MainSetStatusFromDisplay(display.Address.ToString(), "Transfer completed.");
        }

        /// <summary>
        /// Streams the package from PackageStream in chunks, for packages too large for one array;
        /// the wire protocol is the same as in downloadContent.
        /// </summary>
        private void downloadLargeContent(Packager packager, DisplayDescriptor display)
        {
            // The timeout grows by 1 ms per 1000 bytes of content. For example, 50,000,000 bytes
            // gives 50,000 ms, and with the 6,000 ms minimum added below that is 56,000 ms each
            // for send and receive.
            SOCKET_TIMEOUT = (int)(packager.ContentLength / 1000);

            TcpClient client = new TcpClient();
            client.SendTimeout = client.ReceiveTimeout = SOCKET_TIMEOUT + MIN_SOCKET_TIMEOUT;
            // A refused or timed-out connection throws here and shows up as the display's status
            // text through safeDownloadLargeContent.
            client.Connect(display.Address, CONFIG.DOWNLOAD_PORT);

            BinaryReader reader = new BinaryReader(client.GetStream());
            BinaryWriter writer = new BinaryWriter(client.GetStream());

            // Op Code
            writer.Write(OP_CHK_SPACE); //OP_CHK_SPACE
            // Space request: opcode 4 followed by the content length as an 8-byte big-endian
            // value.
            long contentLength = packager.ContentLength;

            writer.Write(IPAddress.HostToNetworkOrder(contentLength)); //OP_CHK_SPACE

            // Flushes so the request is on the wire before the blocking ReadByte below.
            writer.Flush();

            // Reads replies until ACK; any number of status messages may arrive first, each shown
            // on the display's row.
            bool fMore = true;

            while (fMore)
            {
                switch (reader.ReadByte())
                {
                    case OP_ACK: //ACK
                        {
                            fMore = false;
                            break;
                        }
                    case OP_NACK: //NACK
                        {
                            // A NACK carries the free space as an 8-byte big-endian value, which
                            // is formatted into the error shown to the user.
                            long available = IPAddress.NetworkToHostOrder(reader.ReadInt64());

                            throw new InvalidOperationException(string.Format("Insufficient space on screen. Required: {0}. Available: {1}.", stringFromBytes(contentLength), stringFromBytes(available)));
                        }
                    case OP_STATUS:
                        {
                            MainUiSync.MainSetStatusFromDisplay(display.Address.ToString(), readString(reader));
                            break;
                        }
                    default:
                        // Any other byte means the stream is out of step, so the transfer aborts.
                        throw new InvalidDataException();
                }
            }

            writer.Write(OP_PACKAGE); //OP_PACKAGE
            // The announced payload length is PackageLength, while the space check above sent
            // ContentLength.
            writer.Write(IPAddress.HostToNetworkOrder(packager.PackageLength));

            // increment counts bytes sent so far; counter counts down to the next progress report.
            long increment = 0;
            int counter = REPORT_AFTER;

            // Reads through the package stream's own position, so the seek that follows still
            // decides where reading starts.
            BinaryReader r = new BinaryReader(packager.PackageStream);

            packager.PackageStream.Seek(0, SeekOrigin.Begin);
           
           
            int theRemainder = 0;

            MainUiSync.MainSetStatusFromDisplay(display.Address.ToString(), "Start uploading: " + SizeSuffix(packager.PackageLength));

            do
            {
                // Chunk size is a full BUFFER_LEN while that much remains, otherwise the
                // remainder. A 20,000-byte package goes out as 8,192, 8,192 and 3,616 bytes.
                if (packager.PackageLength >= increment + BUFFER_LEN)
                {
                    theRemainder = BUFFER_LEN;
                }
                else if (packager.PackageLength < increment + BUFFER_LEN)
                {
                    theRemainder = (int)(packager.PackageLength - increment);
                }

                //Read from packageStream
                byte[] buffer = new byte[theRemainder];

                r.Read(buffer, 0, theRemainder);

                //Write in buffer
                writer.Write(buffer, 0, buffer.Length);
                increment += theRemainder;
                counter -= theRemainder;	// decrease counter till transfer threshold is reached

                // Progress is reported once counter reaches zero or below, and counter is then
                // reset to 512 KB; no final 100% message is forced.
                if(0 >= counter)
                {	// report on progress, reset counter
                    counter = REPORT_AFTER;
                    // For example, 1,048,576 of 4,194,304 bytes gives "Completed: 25.00%.".
                    MainUiSync.MainSetStatusFromDisplay(display.Address.ToString(), String.Format("Completed: {0:f2}%.", ((float)increment / packager.PackageLength) * 100));
                }
            }
            while (packager.PackageLength > increment);

            // After the last chunk is flushed, the display must answer with byte 1 (OP_ACK);
            // anything else fails the transfer.
            writer.Flush();
            if (1 != reader.ReadByte())
            {
                throw new InvalidOperationException();
            }

            client.Close();
        }

        /// <summary>
        /// In-memory variant with the same request sequence as downloadLargeContent, except that
        /// chunks are written directly from the prepared array at offset increment.
        /// </summary>
        private void downloadContent(Packager packager, DisplayDescriptor display, byte[] data, long contentLength)
        {
            // Same size-based timeout rule as downloadLargeContent.
            SOCKET_TIMEOUT = (int)(packager.ContentLength / 1000);

            TcpClient client = new TcpClient();
            client.SendTimeout = client.ReceiveTimeout = SOCKET_TIMEOUT + MIN_SOCKET_TIMEOUT;
            client.Connect(display.Address, CONFIG.DOWNLOAD_PORT);

            BinaryReader reader = new BinaryReader(client.GetStream());
            BinaryWriter writer = new BinaryWriter(client.GetStream());

            // Op Code
            writer.Write(OP_CHK_SPACE); //OP_CHK_SPACE
            writer.Write(IPAddress.HostToNetworkOrder(contentLength)); //OP_CHK_SPACE

            writer.Flush();

            bool fMore = true;

            // At least one reply is always read before the loop condition is tested, as in the
            // while loop of downloadLargeContent.
            do
            {
                switch (reader.ReadByte())
                {
                    case OP_ACK: //ACK
                        {
                            fMore = false;
                            break;
                        }
                    case OP_NACK: //NACK
                        {
                            long available = IPAddress.NetworkToHostOrder(reader.ReadInt64());

                            throw new InvalidOperationException(string.Format("Insufficient space on screen. Required: {0}. Available: {1}.", stringFromBytes(contentLength), stringFromBytes(available)));
                        }
                    case OP_STATUS:
                        {
                            MainUiSync.MainSetStatusFromDisplay(display.Address.ToString(), readString(reader));
                            break;
                        }
                    default:
                        throw new InvalidDataException();
                }
            }
            while (fMore);

            writer.Write(OP_PACKAGE); //OP_PACKAGE
            // data.Length equals PackageLength, because scheduleDownloadContent sized the array
            // from it.
            writer.Write(IPAddress.HostToNetworkOrder((long)data.Length));

            int increment = 0;
            int counter = REPORT_AFTER;
            int remainder;
            // remainder is recomputed each pass and capped at BUFFER_LEN; the loop ends once every
            // byte has been written, and an empty array writes nothing.
            while ((remainder = data.Length - increment) > 0)
            {
                if (remainder > BUFFER_LEN)
                {
                    remainder = BUFFER_LEN;
                }

                //Write in buffer
                writer.Write(data, increment, remainder);
                increment += remainder;
                counter -= remainder;	// decrease counter till transfer threshold is reached

                if(0 >= counter)
                {	// report on progress, reset counter
                    counter = REPORT_AFTER;
                    // Divides by PackageLength, which equals data.Length here.
                    MainUiSync.MainSetStatusFromDisplay(display.Address.ToString(), String.Format("Completed: {0:f2}%.", ((float)increment / packager.PackageLength) * 100));
                }
            }

            writer.Flush();
            // Final handshake: exactly one byte of value 1 is expected after the payload.
            if(1 != reader.ReadByte())
            {
                throw new InvalidOperationException();
            }

            client.Close();
        }

        // Media transfer
        public void DownloadMedia(string filename, IEnumerable<DisplayDescriptor> displays, Action<IEnumerable<string>> errorCallback)
        {
            // Returns at once; reading the file and scheduling run on a background task, and
            // errors reach errorCallback.
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                // Deferred filter as in DownloadContent, re-evaluated by each enumeration.
                IEnumerable<DisplayDescriptor> validDisplays = displays.Where(display => display.Uploading == false);
                
                if(validDisplays.Count() == 0)
                {
                    errorCallback.Invoke(new List<string>() { "No screens selected for media upload!" });
                    return;
                }

                // Eligible displays are marked as uploading here, before the file is read.
                foreach(DisplayDescriptor display in validDisplays)
                {
                    this.MainUiSync.MainSetUploading(display.Address.ToString(), true);
                    this.MainUiSync.MainSetStatusFromDisplay(display.Address.ToString(), "Preparing media file...");
                }

                // Starts empty with a default message, so an unreadable file and a zero-length
                // file both land in the error branch; a read exception replaces the message with
                // its own.
                byte[] mediaData = new byte[0];
                string error = "Media File is empty!";
                try
                {
                    mediaData = File.ReadAllBytes(filename);
                }
                catch (Exception e)
                {
                    error = e.Message;
                }
                if (mediaData.Count() > 0)
                {
                    // Only the bare file name is sent to the display; the full path travels along
                    // to the per-display tasks.
                    string shortName = Path.GetFileName(filename);
                    scheduleDownloadMedia(shortName, filename, validDisplays, mediaData);
                }
                else
                {
                    // Resets every eligible display that was marked as uploading above.
                    foreach(DisplayDescriptor display in validDisplays)
                    {
                        this.MainUiSync.MainSetUploading(display.Address.ToString(), false);
                        this.MainUiSync.MainSetStatusFromDisplay(display.Address.ToString(), "");
                    }

                    errorCallback.Invoke(new List<string>() { error });
                }
            });                        
        }

        /// <summary>
        /// Schedules the download of the multimedia file to the given screens.
        /// </summary>
        private void scheduleDownloadMedia(string filename, string fullFilename, IEnumerable<DisplayDescriptor> screens, byte[] data)
        {            
            // One task per display, all reading the same data array.
            foreach (DisplayDescriptor screen in screens)
            {
                DisplayDescriptor tmpScreen = screen;
                System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    // The file's byte count serves as both the space-check size and the basis of
                    // the timeout.
                    safeDownloadMedia(filename, fullFilename, tmpScreen, data, data.Length);
                });
            }
        }

        /// <summary>
        /// Wraps downloadMedia for one display; unlike the design wrappers it does not set
        /// DesignFileName.
        /// </summary>
        private void safeDownloadMedia(string filename, string fullFilename, DisplayDescriptor display, byte[] data, long contentLength)
        {
            this.MainUiSync.MainSetUploading(display.Address.ToString(), true);
            this.MainUiSync.MainSetStatusFromDisplay(display.Address.ToString(), "Starting transfer...");
            try
            {
                downloadMedia(filename, display, data, contentLength);
            }
            catch(Exception e)
            {
                this.MainUiSync.MainSetUploading(display.Address.ToString(), false);
                this.MainUiSync.MainSetStatusFromDisplay(display.Address.ToString(), e.Message);
                return;
            }

            this.MainUiSync.MainSetUploading(display.Address.ToString(), false);
            this.MainUiSync.MainSetStatusFromDisplay(display.Address.ToString(), "Transfer completed.");
        }

        /// <summary>
        /// Media request sequence: a space check with opcode 6, then the file name, then opcode 5
        /// with the payload, each step waiting for an ACK.
        /// </summary>
        private void downloadMedia(string filename, DisplayDescriptor display, byte[] data, long contentLength)
        {
            // The cast applies before the division; contentLength comes from an array length, so
            // it fits in int. A 12,000,000-byte file gives 12,000 ms plus the minimum.
            SOCKET_TIMEOUT = (int)contentLength / 1000;

            TcpClient client = new TcpClient();
            client.SendTimeout = client.ReceiveTimeout = SOCKET_TIMEOUT + MIN_SOCKET_TIMEOUT;
            client.Connect(display.Address, CONFIG.DOWNLOAD_PORT);

            BinaryReader reader = new BinaryReader(client.GetStream());
            BinaryWriter writer = new BinaryWriter(client.GetStream());

            // Check for enough space
            writer.Write(OP_CHK_SPACE_MEDIA); //OP_CHK_SPACE_MEDIA
            // Media space request: opcode 6 and the 8-byte big-endian length.
            long length = contentLength;
            writer.Write(IPAddress.HostToNetworkOrder(length));

            writer.Flush();

            bool fMore = true;

            do
            {
                switch (reader.ReadByte())
                {
                    case OP_ACK: //ACK
                        {
                            fMore = false;
                            break;
                        }
                    case OP_NACK: //NACK
                        {
                            long available = IPAddress.NetworkToHostOrder(reader.ReadInt64());

                            throw new InvalidOperationException(string.Format("Insufficient space on screen. Required: {0}. Available: {1}.", stringFromBytes(length), stringFromBytes(available)));
                        }
                    case OP_STATUS: //NOTIFICATION
                        {
                            MainUiSync.MainSetStatusFromDisplay(display.Address.ToString(), readString(reader));
                            break;
                        }
                    default:
                        throw new InvalidDataException();
                }
            }
            while (fMore);

            // The name is sent without an opcode, as a 4-byte big-endian byte count followed by
            // the UTF-8 bytes, so a name with non-ASCII characters counts more bytes than
            // characters.
            byte[] name = System.Text.Encoding.UTF8.GetBytes(filename);
            Int32 totalLen = name.Length;

            writer.Write(IPAddress.HostToNetworkOrder(totalLen));
            writer.Write(name);
            writer.Flush();


            // Second reply loop, for the name; here a NACK carries no extra bytes and is reported
            // as an empty file name.
            fMore = true;

            do
            {
                switch (reader.ReadByte())
                {
                    case OP_ACK: //ACK
                        fMore = false;
                        break;

                    case OP_NACK: //NACK
                        throw new InvalidOperationException(string.Format("Empty file name for media file sent to screen.", new object[0]));

                    case OP_STATUS: //NOTIFICATION
                        MainUiSync.MainSetStatusFromDisplay(display.Address.ToString(), readString(reader));
                        break;

                    default:
                        throw new InvalidDataException();
                }
            }
            while (fMore);

            writer.Write(OP_PACKAGE); //OP_PACKAGE
            // length is reused for the payload header and is now data.Length, the same value
            // scheduleDownloadMedia passed as contentLength.
            length = data.Length;
            writer.Write(IPAddress.HostToNetworkOrder(length));

            int increment = 0;
            int counter = REPORT_AFTER;
            int remainder;
            // Same chunking as downloadContent: at most BUFFER_LEN bytes per write until data is
            // exhausted.
            while ((remainder = -increment + data.Length) > 0)
            {
                if (remainder > BUFFER_LEN)
                {
                    remainder = BUFFER_LEN;
                }

                //************ Write media to buffer
                writer.Write(data, increment, remainder);
                increment += remainder;
                counter -= remainder;	// decrease counter till transfer threshold is reached

                if(0 >= counter)
                {	// report on progress, reset counter
                    counter = REPORT_AFTER;
                    // Progress here divides by data.Length directly.
                    MainUiSync.MainSetStatusFromDisplay(display.Address.ToString(), String.Format("Completed: {0:f2}%.", ((float)increment / data.Length) * 100));
                }
            }

            writer.Flush();
            // Final handshake: a single byte of value 1 must follow the payload.
            if(1 != reader.ReadByte())
            {
                throw new InvalidOperationException();
            }


            client.Close();
        }

        /// <summary>
        /// Formats a byte count for the space error: values strictly above 1 MB appear in MB,
        /// others in KB, with two decimals. 3,145,728 gives 3.00 MB, while exactly 1,048,576 gives
        /// 1024.00 KB.
        /// </summary>
        private static string stringFromBytes(long bytes)
        {
            if (bytes > BYTES_PER_MB)
            {
                return string.Format("{0:f2} MB", ((float)bytes / (float)BYTES_PER_MB));
            }

            return string.Format("{0:f2} KB", ((float)bytes / (float)BYTES_PER_KB));
        }

        /// <summary>
        /// Reads a status string as a 2-byte big-endian signed length followed by that many ASCII
        /// bytes. Lengths above 32,767 come out negative, and ReadBytes throws
        /// ArgumentOutOfRangeException for them.
        /// </summary>
        private static string readString(BinaryReader reader)
        {
            return System.Text.Encoding.ASCII.GetString(reader.ReadBytes((int)IPAddress.NetworkToHostOrder(reader.ReadInt16())));
        }

        private void writeString(BinaryWriter stream, string str)
        {
            // The 4-byte character count is byte-swapped to big-endian on little-endian hosts,
            // since NetworkToHostOrder performs the same swap as HostToNetworkOrder. The UTF-16
            // bytes that follow are twice that count.
            stream.Write(IPAddress.NetworkToHostOrder(str.Length));
            stream.Write(GetBytes(str));
        }

        /// <summary>
        /// Copies the raw UTF-16 code units, two bytes per char in the machine's byte order; "AB"
        /// becomes 4 bytes.
        /// </summary>
        private byte[] GetBytes(string str)
        {
            byte[] bytes = new byte[str.Length * 2];
            Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
            return bytes;
        }

        /// <summary>
        /// Same copy, also returning the length in characters, which is half the byte count.
        /// </summary>
        private byte[] GetBytes(string str, out Int32 length)
        {
            length = str.Length;
            byte[] bytes = new byte[length * 2];
            Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);

            return bytes;
        }

        /// <summary>
        /// Unit names indexed by powers of 1024.
        /// </summary>
        static readonly string[] SizeSuffixes = { "bytes", "KB", "MB", "GB", "TB", "PB", "EB", "ZB", "YB" };
        /// <summary>
        /// Picks the largest power of 1024 not above value: 5,242,880 gives a base-1024 log of
        /// about 2.23, index 2, so "5 MB". Zero gives a log of negative infinity, clamped to index
        /// 0, so "0 bytes"; negative values throw.
        /// </summary>
        string SizeSuffix(long value, int decimalPlaces = 0)
        {
            if (value < 0) { throw new ArgumentException("Bytes should not be negative", "value"); }
            int i = (int)Math.Max(0, Math.Log(value, BYTES_PER_KB));
            double adjustedSize = Math.Round(value / Math.Pow(BYTES_PER_KB, i), decimalPlaces);
            return String.Format("{0} {1}", adjustedSize, SizeSuffixes[i]);
        }

        /// <summary>
        /// Marks the display as busy from a background task, then hands off to
        /// scheduleRetrieveFile, which starts a second task for the transfer itself.
        /// </summary>
        public void RetrieveFile(string fileType, string fileTarget, DisplayDescriptor display, Action<IEnumerable<string>> errorCallback)
        {
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                this.MainUiSync.MainSetUploading(display.Address.ToString(), true);
                this.MainUiSync.MainSetStatusFromDisplay(display.Address.ToString(), "Prepare for retrieving data...");

                scheduleRetrieveFile(fileType, fileTarget, display);
            });
        }

        /// <summary>
        /// Starts the transfer task without touching the display flags itself; safeRetrieveFile
        /// sets and clears them.
        /// </summary>
        public void scheduleRetrieveFile(string fileType, string targetFileName, DisplayDescriptor display)
        {
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                safeRetrieveFile(fileType, targetFileName, display);
            });
            
        }

        /// <summary>
        /// Overload for log/config retrieval; it resolves to the three-argument private
        /// RetrieveFile by argument count.
        /// </summary>
        private void safeRetrieveFile(string fileType, string targetFileName, DisplayDescriptor display)
        {
            this.MainUiSync.MainSetUploading(display.Address.ToString(), true);
            this.MainUiSync.MainSetStatusFromDisplay(display.Address.ToString(), "Starting transfer...");

            try
            {                
                RetrieveFile(fileType, targetFileName, display);
            }
            catch(Exception e)
            {
                this.MainUiSync.MainSetUploading(display.Address.ToString(), false);
                this.MainUiSync.MainSetStatusFromDisplay(display.Address.ToString(), e.Message);
                return;
            }

            this.MainUiSync.MainSetUploading(display.Address.ToString(), false);
            this.MainUiSync.MainSetStatusFromDisplay(display.Address.ToString(), "Transfer completed.");
        }

        /// <summary>
        /// Uses the shared SOCKET_TIMEOUT as last set (30,000 ms until an upload changes it) plus
        /// the 6,000 ms minimum.
        /// </summary>
        private void RetrieveFile(string fileType, string targetFileName, DisplayDescriptor screen)
        {
            TcpClient client = new TcpClient();
            client.SendTimeout = client.ReceiveTimeout = SOCKET_TIMEOUT + MIN_SOCKET_TIMEOUT;
            client.Connect(screen.Address, CONFIG.DOWNLOAD_PORT);

            BinaryReader reader = new BinaryReader(client.GetStream());
            BinaryWriter writer = new BinaryWriter(client.GetStream());

            // Op Code
            if (fileType == "log")
                writer.Write(OP_LOG_GET);
            else
                if (fileType == "config")
                writer.Write(OP_CONFIG_GET);

            // Only "log" (opcode 12) and "config" (opcode 11) write an opcode; the display answers
            // with a 4-byte big-endian size and then the file bytes.
            writer.Flush();

            // A size of zero means the display has nothing to send; the socket is closed before
            // the throw, so the wrapper only reports the message.
            int total = IPAddress.NetworkToHostOrder(reader.ReadInt32());
            if(0 == total)
            {
                client.Close();
                throw new Exception(" The requested file is empty or not accessible!");
            }

            int read;
            int totalRead = 0;

            // One 8 KB buffer is reused for every read; only the bytes actually read in each pass
            // are written to the file.
            byte[] targetData = new byte[BUFFER_LEN];

            FileStream targetStream = new FileStream(targetFileName, FileMode.OpenOrCreate, FileAccess.ReadWrite);
            try
            {
                // Read can return fewer bytes than requested, so the loop counts actual bytes
                // until total is reached; a zero read means the peer closed early.
                while (totalRead < total)
                {
                    read = reader.Read(targetData, 0, BUFFER_LEN);
                    if (read == 0)
                        throw new EndOfStreamException("Connection closed before the file was completely received.");
                    totalRead += read;

                    targetStream.Write(targetData, 0, read);
                }

                // Acknowledges receipt with byte 1, mirroring the display's own ACK after uploads.
                writer.Write((byte)0x01);
                writer.Flush();
            }
            finally
            {
                // The file and the socket are closed whether or not the receive loop finished.
                targetStream.Close();
                client.Close();
            }            
        }

        /// <summary>
        /// Stores sync for the monitor-window reports; a later call replaces it for any retrieval
        /// still running.
        /// </summary>
        public void scheduleRetrieveImage(string targetFileName, IPAddress ipaddress, IUISync sync)
        {
            m_logUiSync = sync;
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                safeRetrieveFile(targetFileName, ipaddress);
            });

        }

        /// <summary>
        /// Reports to the monitor window under "LOCAL" instead of to a display row in the main
        /// window.
        /// </summary>
        private void safeRetrieveFile(string targetFileName, IPAddress ipaddress)
        {
            try
            {
                RetrieveFile(targetFileName, ipaddress);
            }
            catch (Exception e)
            {
                m_logUiSync.MonitorUpdateStatus("LOCAL", "\nFATAL Error downloading requested file: " + e.Message + Environment.NewLine + Environment.NewLine);
                return;
            }

            m_logUiSync.MonitorUpdateStatus("LOCAL", "\nINFO Transfer completed to: " + targetFileName + Environment.NewLine + Environment.NewLine);
        }

        /// <summary>
        /// Uses SOCKET_TIMEOUT alone, with no minimum added.
        /// </summary>
        private void RetrieveFile(string targetFileName, IPAddress ipaddress)
        {
            TcpClient client = new TcpClient();
            client.SendTimeout = client.ReceiveTimeout = SOCKET_TIMEOUT;
            client.Connect(ipaddress, CONFIG.DOWNLOAD_PORT);

            BinaryReader reader = new BinaryReader(client.GetStream());
            // Only names containing ".jpg" send an opcode; any other name goes straight to reading
            // a size.
            BinaryWriter writer = new BinaryWriter(client.GetStream());

            //SCREENSHOT
            if (targetFileName.Contains(".jpg"))
            {
                // Op Code
                writer.Write(OP_SCREENSHOT_TAKE);

                // Opcode 13 only asks the display to capture; the connection is then closed and
                // the image is fetched on a fresh one.
                writer.Flush();

                client.Close();

                // A fixed 4-second wait gives the display time to produce the screenshot before
                // opcode 14 asks for it.
                System.Threading.Thread.Sleep(4000);

                // The new client keeps default timeouts, not SOCKET_TIMEOUT.
                client = new TcpClient();
                client.Connect(ipaddress, CONFIG.DOWNLOAD_PORT);

                reader = new BinaryReader(client.GetStream());
                writer = new BinaryWriter(client.GetStream());

                writer.Write(OP_SCREENSHOT_GET);
            }



            // Same size-prefixed receive loop as the log/config retrieval.
            int total = IPAddress.NetworkToHostOrder(reader.ReadInt32());
            if (0 == total)
            {
                client.Close();
                throw new Exception(" The requested file is empty or not accessible!");
            }

            int read;
            int totalRead = 0;

            byte[] targetData = new byte[BUFFER_LEN];

            FileStream targetStream = new FileStream(targetFileName, FileMode.OpenOrCreate, FileAccess.ReadWrite);
            try
            {
                while (totalRead < total)
                {
                    read = reader.Read(targetData, 0, BUFFER_LEN);
                    if (read == 0)
                        throw new EndOfStreamException("Connection closed before the file was completely received.");
                    totalRead += read;

                    targetStream.Write(targetData, 0, read);
                }

                writer.Write((byte)0x01);
                writer.Flush();
                // Rewinds the written file so the image is decoded from its start.
                targetStream.Position = 0;
                Image image;
                // The decoded image is copied into a new Bitmap so it stays usable after
                // targetStream is closed in the finally block, since images from Image.FromStream
                // need their stream kept open. A file that is not a valid image throws
                // ArgumentException, which the caller reports as a fatal error.
                using (Image streamImage = Image.FromStream(targetStream))
                {
                    image = new Bitmap(streamImage);
                }

                // The stream-independent copy is what the monitor window receives.
                m_logUiSync.MonitorUpdateImage(image);
            }
            finally
            {
                targetStream.Close();
                client.Close();
                client = null;
            }
        }

    }
}
