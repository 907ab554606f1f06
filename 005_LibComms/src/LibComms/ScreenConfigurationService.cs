/*
 * Runs request and reply configuration exchanges with networked screens over a MessagingService,
 * one exchange at a time. Each public method queues a task that calls a private worker. The worker
 * claims the shared lock through waitForIdle, records the operation kind and target address, sends
 * a two-byte header plus any payload, and blocks in Monitor.Wait until a reply or a timeout.
 * SinkMessage receives datagrams once Start has registered this object as a sink. It matches a
 * reply's leading bytes against the pending operation and address, stores any decoded settings in
 * a pending field and pulses the waiter. The worker then goes back to Idle, copies the result,
 * releases the lock and calls its callback with the result, or with null or false when the wait
 * timed out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace LibComms
{
    /// <summary>
    /// Implements IMessageSink so received datagrams arrive in SinkMessage. All mutable state below
    /// is read and written under locker, and at most one exchange is in flight at any time.
    /// </summary>
    public class ScreenConfigurationService : IMessageSink
    {
        /// <summary>
        /// Rotation byte values. WriteRotateDisplay sends whatever orientation byte it is given,
        /// such as one of these, unchanged as the third byte of its frame.
        /// </summary>
        public const byte LEFT_90 = 0x01;
        public const byte ONE_80 = 0x02;
        public const byte RIGHT_90 = 0x03;

        /// <summary>
        /// Guards the single in-flight exchange and its pending fields. It is also the monitor for
        /// the Wait and PulseAll handshake between a worker thread and SinkMessage.
        /// </summary>
        private readonly object locker = new object();

        /// <summary>
        /// Kind of exchange in flight. SinkMessage acts on a reply only when its pattern matches
        /// the current value, so a reply that arrives after its worker has timed out and returned
        /// to Idle is dropped.
        /// </summary>
        private enum Operation
        {
            Idle,
            ReadDisplaySettings,
            ReadBasicSettings,
            WriteDisplaySettings,
            ReadFactorySettings,
            WriteFactorySettings,
            WriteVolumeLevel,
            WriteBluetoothEnabled,
            ReadPowerManagementSettings,
            WritePowerManagementSettings,
            ReadDisplayFlippedSetting,
            WriteDisplayFlipped,
            WriteRotateDisplay,
            ReadEventChannelSettings,
            WriteEventChannelSettings,
            ReadPrivateWebSettings,
            ReadCloudFileSettings,
            WriteWebLocalSettings,
            WriteCloudFileSettings,
            WriteCloudFolderSettings,
            ReadCloudFolderSettings,
            WriteShareFolderSettings,
            ReadShareFolderSettings,
            ReadWebLoggingSettings,
            WriteWebLoggingSettings,
            WriteAWSFolderSettings,
            WriteAWSFileSettings,
            ReadAWSFolderSettings,
            ReadAWSFileSettings,
            WriteAWSCalendarFileSettings,
            ReadAWSCalendarFileSettings,
            ReadSchindlerSettings,
            WriteSchindlerSettings,
            WriteBrightnessLevel,
            ReadKoneDCSettings,
            WriteKoneDCSettings,
            WriteDisplayName,
            WriteDisplayLicense,
            ReadApkVersion,
            ReadWhatsNew,
            ReadHTTPReportingSettings,
            WriteHTTPReportingSettings,
            ReadSQSReportingSettings,
            WriteSQSReportingSettings,
            ReadWiFiSettings,
            WriteWiFiSettings,
        };


        /// <summary>
        /// Set from the display-name reply: a first byte of 0x01 gives true and 0x02 gives false.
        /// writeDisplayName resets it before sending and combines it with the Wait result.
        /// </summary>
        public bool DisplayNameChanged { get; set; }
        /// <summary>
        /// Set from the license reply in the same way as DisplayNameChanged, and reset by
        /// writeDisplayLicense before each exchange.
        /// </summary>
        public bool DisplayLicenseWrote { get; set; }
        /// <summary>
        /// Set from the WiFi write reply. Unlike the name and license replies, the status here is
        /// the second byte: 0x01 gives true and 0x02 gives false.
        /// </summary>
        public bool WifiSetingsWrote { get; set; }

        /// <summary>
        /// Milliseconds a worker waits for its reply. The SQS write and the WiFi write pass their
        /// own limits of 8000 and 1600 instead.
        /// </summary>
        private const int WAIT_TIMEOUT = 400;
        /// <summary>
        /// Milliseconds for each TryEnter attempt in waitForIdle. Short slices keep a queued worker
        /// re-checking the operation state instead of blocking for a long time on the monitor.
        /// </summary>
        private const int LOCK_TIMEOUT = 10;

        /// <summary>
        /// Per-address reply state for the multi-target read in readDisplayFlippedSettings. That
        /// method clears and refills this same instance on every call and hands it to its callback.
        /// </summary>
        private Dictionary<IPAddress, DownloadConfigValidationSettings> pendingConfigValidationSettings = new Dictionary<IPAddress, DownloadConfigValidationSettings>();

        private readonly MessagingService messagingService;

        /// <summary>
        /// Set right after waitForIdle and reset to Idle before the lock is released. A thread that
        /// enters the lock while a worker sits in Monitor.Wait therefore sees a non-Idle value and
        /// backs off.
        /// </summary>
        private Operation operation;
        /// <summary>
        /// For single-target exchanges, only a reply whose source equals this address completes the
        /// exchange. Replies from other screens with a matching pattern are ignored.
        /// </summary>
        private IPAddress pendingAddress;
        /// <summary>
        /// The pending result fields are written by SinkMessage and read by workers, both under the
        /// lock. They are not cleared between exchanges, so a worker passes one on only when its
        /// Wait returned true.
        /// </summary>
        private DisplaySettings pendingDisplaySettings;
        private BasicSettings pendingBasicSettings;

        /// <summary>
        /// Set from a Schindler write reply: a first byte of 0x02 gives false and 0x01 gives true.
        /// </summary>
        private bool m_schindlerLicensed;

        /// <summary>
        /// ASCII text from a KoneDC read reply. It is empty when the reply buffer holds three bytes
        /// or fewer.
        /// </summary>
        private string koneDCSettings;
        private bool m_koneDCLicensed;

        private string m_apkVersion;
        /// <summary>
        /// Starts with a failure message. ReadRecvWhatsNew replaces it, and its result can be null
        /// when the reply's length byte does not fit the buffer.
        /// </summary>
        private string m_whatsNew = "Failed to read from screen";

        private FactorySettings pendingFactorySettings;
        private EventsChannelSettings pendingEventChannelSettings;
        private WebPrivateSettings pendingPrivateWebSettings;
        private AWSCalendarSettings pendingAWSCalendarFileSettings;
        private ShareFolderSettings pendingShareFolderSettings;
        private AWSFileSettings pendingAWSFileSettings;
        private AWSFolderSettings pendingAWSFolderSettings;
        private WebLoggingSettings pendingWebLoggingSettings;
        private ReportingSettingsHTTP pendingReportingSettingsHTTP;
        private ReportingSettingsSQS pendingReportingSettingsSQS;
        private ConfigWiFi pendingSettingsWiFi;

        private bool BrightnessSettingsOK;

        private PowerManagementSettings pendingPowerManagementSettings;

        /// <summary>
        /// Only stores the messaging service and marks the state Idle. No replies reach SinkMessage
        /// until Start registers the sink.
        /// </summary>
        public ScreenConfigurationService(MessagingService messagingService)
        {
            lock (locker)
            {
                this.messagingService = messagingService;
                operation = Operation.Idle;
            }
        }

        /// <summary>
        /// Adds this object as a sink of the messaging service, which is the path by which replies
        /// reach SinkMessage.
        /// </summary>
        public void Start()
        {
            lock (locker)
            {
                messagingService.AddSink(this);
            }
        }

        /// <summary>
        /// Unregisters the sink that Start added.
        /// </summary>
        public void Stop()
        {
            lock (locker)
            {
                messagingService.RemoveSink(this);
            }
        }

        /// <summary>
        /// Dispatches one received datagram by its first two bytes through an else-if chain. Only
        /// the first matching branch runs, so order matters when a pattern is added. Each branch
        /// takes the lock and acts only if the pending operation matches and, for single-target
        /// exchanges, the source equals pendingAddress. It then stores any decoded payload and
        /// calls PulseAll. Most branches are gated by the length argument, but some helpers used
        /// below read data.Length instead.
        /// </summary>
        public void SinkMessage(IPAddress source, byte[] data, int length)
        {
            // Every branch reads data[0] and data[1], so shorter datagrams are dropped here. The
            // few branches without their own length check rely on this guard.
            if (2 > length)
            {
                return;
            }

            // Write acknowledgements for the first group of commands are exactly two bytes: 0x01
            // followed by the command byte that was sent, here 0x12 from writeBluetooth.
            if (2 == length && 0x01 == data[0] && 0x12 == data[1])
            {
                lock (locker)
                {
                    if (Operation.WriteBluetoothEnabled == operation)
                    {
                        if (source.Equals(pendingAddress))
                        {
                            // PulseAll wakes the worker blocked in Monitor.Wait. That worker
                            // resumes only after this branch leaves the lock, and its Wait then
                            // returns true.
                            Monitor.PulseAll(locker);
                        }
                    }
                }
            }
            else if (2 == length && 0x01 == data[0] && 0x20 == data[1])
            {
                lock (locker)
                {
                    // Acknowledgement [0x01, 0x20] for the three-byte rotation frame sent by
                    // writeRotateDisplay.
                    if (Operation.WriteRotateDisplay == operation)
                    {
                        if (source.Equals(pendingAddress))
                        {
                            Monitor.PulseAll(locker);
                        }
                    }
                }
            }
            else if (2 == length && 0x01 == data[0] && 0x06 == data[1])
            {
                lock (locker)
                {
                    // Acknowledgement [0x01, 0x06] for writeBrightnessLevel. This branch comes
                    // before the volume branch, whose second-byte range 0x00 to 0x05 does not
                    // include 0x06.
                    if (Operation.WriteBrightnessLevel == operation)
                    {
                        if (source.Equals(pendingAddress))
                        {
                            Monitor.PulseAll(locker);
                        }
                    }
                }
            }
            else if (2 == length && 0x01 == data[0] && (data[1] == 0x00 || 0x01 == data[1] || 0x02 == data[1] || 0x03 == data[1] || 0x04 == data[1] || 0x05 == data[1]))
            {
                lock (locker)
                {
                    // Acknowledgement for writeSoundLevel. Any second byte from 0x00 to 0x05 is
                    // accepted, and it is not compared with the channel byte that was sent.
                    if (Operation.WriteVolumeLevel == operation)
                    {
                        if (source.Equals(pendingAddress))
                        {
                            Monitor.PulseAll(locker);
                        }
                    }
                }
            }
            else if (2 == length && 0x01 == data[0] && 0x09 == data[1])
            {
                lock (locker)
                {
                    // Acknowledgement [0x01, 0x09] for writeDisplaySettings.
                    if (Operation.WriteDisplaySettings == operation)
                    {
                        if (source.Equals(pendingAddress))
                        {
                            Monitor.PulseAll(locker);
                        }
                    }
                }
            }
            else if (20 <= length && 0x09 == data[0] && 0x2c == data[1])
            {
                lock (locker)
                {
                    // The display-settings read reply puts the command byte first and 0x2C second,
                    // the reverse of the write acknowledgements above. At least 20 bytes are
                    // required before parsing.
                    if (Operation.ReadDisplaySettings == operation)
                    {
                        if (source.Equals(pendingAddress))
                        {
                            // The payload is parsed from offset 2 while the lock is held, so the
                            // worker's copy after Wait sees the finished object.
                            pendingDisplaySettings = DisplaySettings.FromBytes(data, 2);
                            Monitor.PulseAll(locker);
                        }
                    }
                }
            }
            else if (2 <= length && 0x24 == data[0] && 0x2c == data[1])
            {
                lock (locker)
                {
                    // The basic-settings reply needs only the two header bytes.
                    // BasicSettings.FromBytes receives whatever follows offset 2.
                    if (Operation.ReadBasicSettings == operation)
                    {
                        if (source.Equals(pendingAddress))
                        {
                            pendingBasicSettings = BasicSettings.FromBytes(data, 2);
                            Monitor.PulseAll(locker);
                        }
                    }
                }
            }
            else if (2 == length && 0x01 == data[0] && 0x08 == data[1])
            {
                lock (locker)
                {
                    // Acknowledgement [0x01, 0x08] for writeFactorySettings.
                    if (Operation.WriteFactorySettings == operation)
                    {
                        if (source.Equals(pendingAddress))
                        {
                            Monitor.PulseAll(locker);
                        }
                    }
                }
            }
            else if (7 <= length && 0x08 == data[0] && 0x2c == data[1])
            {
                lock (locker)
                {
                    // The factory-settings reply must be at least 7 bytes, which leaves at least
                    // five payload bytes after the header.
                    if (Operation.ReadFactorySettings == operation)
                    {
                        if (source.Equals(pendingAddress))
                        {
                            pendingFactorySettings = FactorySettings.FromBytes(data, 2);
                            Monitor.PulseAll(locker);
                        }
                    }
                }
            }
            else if (2 == length && 0x01 == data[0] && 0x0A == data[1])
            {
                lock (locker)
                {
                    // Acknowledgement [0x01, 0x0A] for writePowerManagementSettings.
                    if (Operation.WritePowerManagementSettings == operation)
                    {
                        if (source.Equals(pendingAddress))
                        {
                            Monitor.PulseAll(locker);
                        }
                    }
                }
            }
            else if (6 == length && 0x0A == data[0] && 0x2C == data[1])
            {
                lock (locker)
                {
                    // The power-management reply must be exactly 6 bytes, which leaves four
                    // payload bytes after the header.
                    if (Operation.ReadPowerManagementSettings == operation)
                    {
                        if (source.Equals(pendingAddress))
                        {
                            pendingPowerManagementSettings = PowerManagementSettings.FromBytes(data, 2);
                            Monitor.PulseAll(locker);
                        }
                    }
                }
            }
            else if (0x10 == data[0] && 0x2c == data[1])
            {
                lock (locker)
                {
                    // In the multi-target read there is no pendingAddress check. Instead the
                    // source must be one of the keys registered in
                    // pendingConfigValidationSettings. No length check applies beyond the minimum
                    // of two bytes.
                    if (Operation.ReadDisplayFlippedSetting == operation && pendingConfigValidationSettings != null)
                    {
                        if (pendingConfigValidationSettings.ContainsKey(source))
                        {
                            // Each entry records its own reply, and a further reply from the same
                            // address is passed to Respond again.
                            pendingConfigValidationSettings[source].Respond(data);
                            // The waiter is woken only once every registered address has
                            // responded. For example, with three targets the first two replies
                            // only mark their entries and the third one pulses. If any screen
                            // stays silent, the worker runs until its timeout.
                            if (pendingConfigValidationSettings.Count(config => config.Value.Responded) == pendingConfigValidationSettings.Count)
                            {
                                Monitor.PulseAll(locker);
                            }
                        }
                    }
                }
            }

            else if (2 == length && (0x01 == data[0] || 0x02 == data[0]) && 0x1D == data[1])
            {
                lock (locker)
                {
                    // The Schindler write reply carries its status in the first byte and 0x1D in
                    // the second. 0x02 clears the licensed flag and 0x01 sets it.
                    if (Operation.WriteSchindlerSettings == operation)
                    {
                        if (source.Equals(pendingAddress))
                        {
                            if (0x02 == data[0])
                            {
                                m_schindlerLicensed = false;
                            }
                            else
                            {
                                m_schindlerLicensed = true;
                            }
                            Monitor.PulseAll(locker);
                        }
                    }
                }
            }
            else if (3 <= length && (0x01 == data[0] || 0x02 == data[0]) && 0x1C == data[1])
            {
                lock (locker)
                {
                    if (Operation.ReadKoneDCSettings == operation)
                    {
                        if (source.Equals(pendingAddress))
                        {
                            // Uses data.Length rather than length. A buffer of three bytes or
                            // fewer yields an empty string. Otherwise every byte from offset 2 to
                            // the end of the array is decoded: a 7-byte buffer gives five
                            // characters.
                            if (data.Length <= 3)
                            {
                                koneDCSettings = "";
                            }
                            else
                            {
                                koneDCSettings = Encoding.ASCII.GetString(data, 2, data.Length - 2);
                            }
                            Monitor.PulseAll(locker);
                        }
                    }
                }
            }

            else if (2 <= length && 0x1C == data[0] && (0x01 == data[1] || 0x02 == data[1]))
            {
                lock (locker)
                {
                    // Accepts replies whose first byte is 0x1C and whose second byte is 0x01 or
                    // 0x02. This is the reverse byte order of the Schindler, name and license
                    // replies.
                    if (Operation.WriteKoneDCSettings == operation)
                    {
                        if (source.Equals(pendingAddress))
                        {
                            if (0x02 == data[0])
                            {
                                m_koneDCLicensed = false;
                            }
                            else
                            {
                                m_koneDCLicensed = true;
                            }
                            Monitor.PulseAll(locker);
                        }
                    }
                }
            }

            else if (2 <= length && 0x1B == data[1] && (0x01 == data[0] || 0x02 == data[0]))
            {
                lock (locker)
                {
                    // The status is in the first byte and the command byte 0x1B in the second.
                    // 0x01 marks the name as changed and 0x02 as not changed.
                    if (Operation.WriteDisplayName == operation)
                    {
                        if (source.Equals(pendingAddress))
                        {
                            if (0x02 == data[0])
                            {
                                DisplayNameChanged = false;
                            }
                            else
                            {
                                DisplayNameChanged = true;
                            }
                            Monitor.PulseAll(locker);
                        }
                    }
                }
            }

            else if (2 <= length && 0x1F == data[1] && (0x01 == data[0] || 0x02 == data[0]))
            {
                lock (locker)
                {
                    // The license reply has the same layout as the name reply, with 0x1F as its
                    // second byte.
                    if (Operation.WriteDisplayLicense == operation)
                    {
                        if (source.Equals(pendingAddress))
                        {
                            if (0x02 == data[0])
                            {
                                DisplayLicenseWrote = false;
                            }
                            else
                            {
                                DisplayLicenseWrote = true;
                            }
                            Monitor.PulseAll(locker);
                        }
                    }
                }
            }
            else if (2 == length && 0x18 == data[0] && 0x2C == data[1])
            {
                lock (locker)
                {
                    // From here on, acknowledgements for the second command group are the command
                    // byte followed by 0x2C, exactly two bytes. Their read replies start with 0x01
                    // followed by the command byte.
                    if (Operation.WriteEventChannelSettings == operation)
                    {
                        if (source.Equals(pendingAddress))
                        {
                            Monitor.PulseAll(locker);
                        }
                    }
                }
            }
            else if (7 <= length && 0x01 == data[0] && 0x18 == data[1])
            {
                lock (locker)
                {
                    // Event-channel read replies need at least 7 bytes before
                    // EventsChannelSettings parses from offset 2.
                    if (Operation.ReadEventChannelSettings == operation)
                    {
                        if (source.Equals(pendingAddress))
                        {
                            pendingEventChannelSettings = EventsChannelSettings.FromBytes(data, 2);
                            Monitor.PulseAll(locker);
                        }
                    }
                }
            }
            else if (2 == length && 0x19 == data[0] && 0x2C == data[1])
            {
                lock (locker)
                {
                    // Acknowledgement [0x19, 0x2C] for writeWebLocalSettings, the same two bytes
                    // as that frame's header.
                    if (Operation.WriteWebLocalSettings == operation)
                    {
                        if (source.Equals(pendingAddress))
                        {
                            Monitor.PulseAll(locker);
                        }
                    }
                }
            }
            else if (3 <= length && 0x01 == data[0] && 0x19 == data[1])
            {
                lock (locker)
                {
                    // Reads in this group need at least 3 bytes, so at least one payload byte
                    // follows the [0x01, command] header.
                    if (Operation.ReadPrivateWebSettings == operation)
                    {
                        if (source.Equals(pendingAddress))
                        {
                            pendingPrivateWebSettings = WebPrivateSettings.FromBytes(data, 2);
                            Monitor.PulseAll(locker);
                        }
                    }
                }
            }



            else if (2 == length && 0x28 == data[0] && 0x2C == data[1])
            {
                lock (locker)
                {
                    // Acknowledgement [0x28, 0x2C] for writeAWSCalendarSettings.
                    if (Operation.WriteAWSCalendarFileSettings == operation)
                    {
                        if (source.Equals(pendingAddress))
                        {
                            Monitor.PulseAll(locker);
                        }
                    }
                }
            }
            else if (3 <= length && 0x01 == data[0] && 0x28 == data[1])
            {
                lock (locker)
                {
                    if (Operation.ReadAWSCalendarFileSettings == operation)
                    {
                        if (source.Equals(pendingAddress))
                        {
                            // Calendar settings are parsed from offset 2, after the [0x01, 0x28]
                            // header.
                            pendingAWSCalendarFileSettings = AWSCalendarSettings.FromBytes(data, 2);
                            Monitor.PulseAll(locker);
                        }
                    }
                }
            }



            else if (2 == length && 0x2A == data[0] && 0x2C == data[1])
            {
                lock (locker)
                {
                    if (Operation.WriteShareFolderSettings == operation)
                    {
                        // Acknowledgement [0x2A, 0x2C] for writeShareFolderSettings.
                        if (source.Equals(pendingAddress))
                        {
                            Monitor.PulseAll(locker);
                        }
                    }
                }
            }
            else if (3 <= length && 0x01 == data[0] && 0x2A == data[1])
            {
                lock (locker)
                {
                    if (Operation.ReadShareFolderSettings == operation)
                    {
                        if (source.Equals(pendingAddress))
                        {
                            // Share-folder settings are parsed from offset 2, after the [0x01,
                            // 0x2A] header.
                            pendingShareFolderSettings = ShareFolderSettings.FromBytes(data, 2);
                            Monitor.PulseAll(locker);
                        }
                    }
                }
            }

            else if (2 == length && 0x1a == data[0] && 0x2C == data[1])
            {
                lock (locker)
                {
                    if (Operation.WriteWebLoggingSettings == operation)
                    {
                        // Acknowledgement [0x1A, 0x2C] for writeWebLoggingSettings.
                        if (source.Equals(pendingAddress))
                        {
                            Monitor.PulseAll(locker);
                        }
                    }
                }
            }
            else if (3 <= length && 0x01 == data[0] && 0x1A == data[1])
            {
                lock (locker)
                {
                    if (Operation.ReadWebLoggingSettings == operation)
                    {
                        if (source.Equals(pendingAddress))
                        {
                            // Web-logging settings are parsed from offset 2, after the [0x01,
                            // 0x1A] header.
                            pendingWebLoggingSettings = WebLoggingSettings.FromBytes(data, 2);
                            Monitor.PulseAll(locker);
                        }
                    }
                }
            }




            else if (2 == length && 0x2b == data[0] && 0x2C == data[1])
            {
                lock (locker)
                {
                    if (Operation.WriteAWSFileSettings == operation)
                    {
                        // Acknowledgement [0x2b, 0x2C] for writeAWSFileSettings.
                        if (source.Equals(pendingAddress))
                        {
                            Monitor.PulseAll(locker);
                        }
                    }
                }
            }
            else if (3 <= length && 0x01 == data[0] && 0x2b == data[1])
            {
                lock (locker)
                {
                    if (Operation.ReadAWSFileSettings == operation)
                    {
                        if (source.Equals(pendingAddress))
                        {
                            // AWS file settings are parsed from offset 2, after the [0x01, 0x2b]
                            // header.
                            pendingAWSFileSettings = AWSFileSettings.FromBytes(data, 2);
                            Monitor.PulseAll(locker);
                        }
                    }
                }
            }



            else if (2 == length && 0x2d == data[0] && 0x2C == data[1])
            {
                lock (locker)
                {
                    if (Operation.WriteAWSFolderSettings == operation)
                    {
                        // Acknowledgement [0x2d, 0x2C] for writeAWSFolderSettings.
                        if (source.Equals(pendingAddress))
                        {
                            Monitor.PulseAll(locker);
                        }
                    }
                }
            }
            else if (3 <= length && 0x01 == data[0] && 0x2d == data[1])
            {
                lock (locker)
                {
                    if (Operation.ReadAWSFolderSettings == operation)
                    {
                        if (source.Equals(pendingAddress))
                        {
                            // AWS folder settings are parsed from offset 2, after the [0x01, 0x2d]
                            // header.
                            pendingAWSFolderSettings = AWSFolderSettings.FromBytes(data, 2);
                            Monitor.PulseAll(locker);
                        }
                    }
                }
            }
            else if (0x01 == data[0] && 0x11 == data[1])
            {
                lock (locker)
                {
                    // The version reply has no length check of its own beyond two bytes.
                    // ReadRecvApkVersion reads the length byte at offset 2 and returns null when
                    // the buffer is too short.
                    if (Operation.ReadApkVersion == operation)
                    {
                        if (source.Equals(pendingAddress))
                        {
                            m_apkVersion = ReadRecvApkVersion(data, 1);
                            Monitor.PulseAll(locker);
                        }
                    }
                }
            }
            else if (0x01 == data[0] && 0x32 == data[1])
            {
                lock (locker)
                {
                    // A what's-new reply is accepted only while a version read is pending, and it
                    // also pulses the waiter. Either of the two replies therefore ends a
                    // readApkVersion wait.
                    if (Operation.ReadApkVersion == operation)
                    {
                        if (source.Equals(pendingAddress))
                        {
                            m_whatsNew = ReadRecvWhatsNew(data, 1);
                            Monitor.PulseAll(locker);
                        }
                    }
                }
            }
            else if (2 == length && 0x22 == data[0] && 0x2C == data[1])
            {
                lock (locker)
                {
                    // Acknowledgement [0x22, 0x2C] for writeHTTPReportingSettings.
                    if (Operation.WriteHTTPReportingSettings == operation)
                    {
                        if (source.Equals(pendingAddress))
                        {
                            Monitor.PulseAll(locker);
                        }
                    }
                }
            }
            else if (3 <= length && 0x01 == data[0] && 0x22 == data[1])
            {
                lock (locker)
                {
                    if (Operation.ReadHTTPReportingSettings == operation)
                    {
                        if (source.Equals(pendingAddress))
                        {
                            // HTTP reporting settings are parsed from offset 2, after the [0x01,
                            // 0x22] header.
                            pendingReportingSettingsHTTP = ReportingSettingsHTTP.FromBytes(data, 2);
                            Monitor.PulseAll(locker);
                        }
                    }
                }
            }

            else if (2 == length && 0x23 == data[0] && 0x2C == data[1])
            {
                lock (locker)
                {
                    // Acknowledgement [0x23, 0x2C] for writeSQSReportingSettings.
                    if (Operation.WriteSQSReportingSettings == operation)
                    {
                        if (source.Equals(pendingAddress))
                        {
                            Monitor.PulseAll(locker);
                        }
                    }
                }
            }
            else if (3 <= length && 0x01 == data[0] && 0x23 == data[1])
            {
                lock (locker)
                {
                    if (Operation.ReadSQSReportingSettings == operation)
                    {
                        if (source.Equals(pendingAddress))
                        {
                            // SQS reporting settings are parsed from offset 2, after the [0x01,
                            // 0x23] header.
                            pendingReportingSettingsSQS = ReportingSettingsSQS.FromBytes(data, 2);
                            Monitor.PulseAll(locker);
                        }
                    }
                }
            }

            else if (2 <= length && 0x33 == data[0] && (0x01 == data[1] || 0x02 == data[1]))
            {
                lock (locker)
                {
                    // The WiFi write reply puts the command byte 0x33 first and the status second:
                    // 0x01 sets WifiSetingsWrote and 0x02 clears it.
                    if (Operation.WriteWiFiSettings == operation)
                    {
                        if (source.Equals(pendingAddress))
                        {
                            if (0x02 == data[1])
                            {
                                WifiSetingsWrote = false;
                            }
                            else
                            {
                                WifiSetingsWrote = true;
                            }
                            Monitor.PulseAll(locker);
                        }
                    }
                }
            }
            else if (3 <= length && 0x01 == data[0] && 0x33 == data[1])
            {
                lock (locker)
                {
                    if (Operation.ReadWiFiSettings == operation)
                    {
                        if (source.Equals(pendingAddress))
                        {
                            // The WiFi read payload from offset 2 goes to
                            // ConfigWiFi.DeserializeFromJson, and the result is stored for
                            // readWiFiSettings.
                            pendingSettingsWiFi = ConfigWiFi.DeserializeFromJson(data, 2);
                            Monitor.PulseAll(locker);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Public wrappers like this one queue the worker on the task pool and return at once. The
        /// callback later runs on that pool thread.
        /// </summary>
        internal void ReadAWSFolderSettings(IPAddress source, Action<AWSFolderSettings> callback)
        {
            Task.Factory.StartNew(() => { readAWSFolderSettings(source, callback); });
        }

        internal void ReadAWSFileSettings(IPAddress source, Action<AWSFileSettings> callback)
        {
            Task.Factory.StartNew(() => { readAWSFileSettings(source, callback); });
        }

        /// <summary>
        /// Returns immediately. The callback later receives true only if the acknowledgement
        /// arrived within WAIT_TIMEOUT.
        /// </summary>
        public void WriteAWSFileSettings(IPAddress address, AWSFileSettings mAWSFileSettings, Action<bool> callback)
        {
            Task.Factory.StartNew(() => { writeAWSFileSettings(address, mAWSFileSettings, callback); });
        }

        /// <summary>
        /// The frame is 0x2b, 0x2C and the serialized settings, so a 10-byte ToBytes result gives a
        /// 12-byte datagram. The exchange completes when SinkMessage sees the two-byte
        /// acknowledgement [0x2b, 0x2C].
        /// </summary>
        private void writeAWSFileSettings(IPAddress target, AWSFileSettings settings, Action<bool> callback)
        {
            // Returns holding locker with operation Idle. This method must release the lock
            // exactly once, which the finally block does.
            waitForIdle();

            bool result = false;
            // The try/finally resets the state to Idle and exits the lock even if ToBytes or Send
            // throws. In that case the exception propagates and the callback is not called.
            try
            {
                operation = Operation.WriteAWSFileSettings;
                pendingAddress = target;

                var settingsBytes = settings.ToBytes();

                byte[] data = new byte[2 + settingsBytes.Length];
                data[0] = 0x2b;
                data[1] = 0x2C;
                Array.Copy(settingsBytes, 0, data, 2, settingsBytes.Length);
                messagingService.Send(target, data, data.Length);

                // Wait releases locker so that SinkMessage can enter and pulse. It returns true if
                // pulsed within WAIT_TIMEOUT milliseconds and false on timeout, and it always
                // reacquires the lock before returning.
                result = Monitor.Wait(locker, WAIT_TIMEOUT);
            }
            finally
            {
                operation = Operation.Idle;

                Monitor.Exit(locker);
            }

            // The callback runs after the lock is released, so it can start another exchange
            // without deadlocking.
            callback(result);
        }


        /// <summary>
        /// Public but synchronous: a direct call blocks the caller for up to WAIT_TIMEOUT and runs
        /// the callback on the caller's thread.
        /// </summary>
        public void readAWSFileSettings(IPAddress target, Action<AWSFileSettings> callback)
        {
            waitForIdle();


            operation = Operation.ReadAWSFileSettings;
            pendingAddress = target;

            // Read requests are two bytes, the command byte and 0x21. The reply [0x01, 0x2b,
            // payload] is parsed in SinkMessage.
            messagingService.Send(target, new byte[] { 0x2b, 0x21 }, 2);

            bool result = Monitor.Wait(locker, WAIT_TIMEOUT);

            operation = Operation.Idle;
            // Copied while the lock is still held. On timeout the field may hold a value from an
            // earlier exchange, so null is passed instead.
            AWSFileSettings savedMAWSFileSettings = pendingAWSFileSettings;

            Monitor.Exit(locker);

            callback(result ? savedMAWSFileSettings : null);
        }
        internal void ReadAWSCalendarSettings(IPAddress source, Action<AWSCalendarSettings> callback)
        {
            // Queues readAWSCalendarSettings, which hands null to the callback when no reply
            // arrives in time.
            Task.Factory.StartNew(() => { readAWSCalendarSettings(source, callback); });
        }

        public void WriteAWSCalendarSettings(IPAddress address, AWSCalendarSettings mAWSFileSettings, Action<bool> callback)
        {
            Task.Factory.StartNew(() => { writeAWSCalendarSettings(address, mAWSFileSettings, callback); });
        }

        /// <summary>
        /// The frame is 0x28, 0x2C and the serialized calendar settings. The acknowledgement is
        /// [0x28, 0x2C].
        /// </summary>
        private void writeAWSCalendarSettings(IPAddress target, AWSCalendarSettings settings, Action<bool> callback)
        {
            // From here on, workers have no try/finally. The lock taken by waitForIdle is released
            // only by the Monitor.Exit call near the end of each method.
            waitForIdle();

            operation = Operation.WriteAWSCalendarFileSettings;
            pendingAddress = target;

            var settingsBytes = settings.ToBytes();

            byte[] data = new byte[2 + settingsBytes.Length];
            data[0] = 0x28;
            data[1] = 0x2C;
            Array.Copy(settingsBytes, 0, data, 2, settingsBytes.Length);
            messagingService.Send(target, data, data.Length);

            bool result = Monitor.Wait(locker, WAIT_TIMEOUT);

            operation = Operation.Idle;

            Monitor.Exit(locker);

            callback(result);
        }


        public void readAWSCalendarSettings(IPAddress target, Action<AWSCalendarSettings> callback)
        {
            waitForIdle();


            operation = Operation.ReadAWSCalendarFileSettings;
            pendingAddress = target;

            // Request [0x28, 0x21]. The reply must be at least 3 bytes and start with [0x01,
            // 0x28].
            messagingService.Send(target, new byte[] { 0x28, 0x21 }, 2);

            bool result = Monitor.Wait(locker, WAIT_TIMEOUT);

            operation = Operation.Idle;
            // Read under the lock before Exit, then replaced by null if the wait timed out.
            AWSCalendarSettings savedMAWSFileSettings = pendingAWSCalendarFileSettings;

            Monitor.Exit(locker);

            callback(result ? savedMAWSFileSettings : null);
        }


        public void WriteAWSFolderSettings(IPAddress address, AWSFolderSettings mAWSFolderSettings, Action<bool> callback)
        {
            // Returns immediately. writeAWSFolderSettings reports through the callback on a pool
            // thread.
            Task.Factory.StartNew(() => { writeAWSFolderSettings(address, mAWSFolderSettings, callback); });
        }

        /// <summary>
        /// The frame is 0x2D, 0x2C and the serialized folder settings. The acknowledgement is
        /// [0x2d, 0x2C].
        /// </summary>
        private void writeAWSFolderSettings(IPAddress target, AWSFolderSettings settings, Action<bool> callback)
        {
            waitForIdle();

            operation = Operation.WriteAWSFolderSettings;
            pendingAddress = target;

            var settingsBytes = settings.ToBytes();

            byte[] data = new byte[2 + settingsBytes.Length];
            data[0] = 0x2D;
            data[1] = 0x2C;
            Array.Copy(settingsBytes, 0, data, 2, settingsBytes.Length);
            messagingService.Send(target, data, data.Length);

            bool result = Monitor.Wait(locker, WAIT_TIMEOUT);

            operation = Operation.Idle;

            Monitor.Exit(locker);

            callback(result);
        }


        /// <summary>
        /// Public synchronous read of AWS folder settings with request [0x2D, 0x21]. It blocks the
        /// calling thread for up to WAIT_TIMEOUT.
        /// </summary>
        public void readAWSFolderSettings(IPAddress target, Action<AWSFolderSettings> callback)
        {
            waitForIdle();


            operation = Operation.ReadAWSFolderSettings;
            pendingAddress = target;

            messagingService.Send(target, new byte[] { 0x2D, 0x21 }, 2);

            bool result = Monitor.Wait(locker, WAIT_TIMEOUT);

            operation = Operation.Idle;
            // The saved value is handed on only when Wait returned true, otherwise null.
            AWSFolderSettings savedMAWSFolderSettings = pendingAWSFolderSettings;

            Monitor.Exit(locker);

            callback(result ? savedMAWSFolderSettings : null);
        }

        /// <summary>
        /// Parses a length-prefixed ASCII string. index points at the byte before the length, which
        /// is buffer[index + 1], and the text follows it. Called with index 1, the length sits at
        /// offset 2 and the text starts at offset 3. Returns null when the buffer ends before the
        /// length byte or the length exceeds the remaining bytes.
        /// </summary>
        private string ReadRecvWhatsNew(byte[] buffer, int index)
        {
            string whatsNew = null;
            if (buffer.Length > index + 1)
            {
                byte val = buffer[++index];
                // For example, a 9-byte buffer with a length byte of 6 at offset 2 leaves 9 - 3 =
                // 6 bytes, so offsets 3 to 8 are decoded. A length of 7 would return null. The
                // check uses buffer.Length, not the received length.
                if (val <= buffer.Length - (index + 1))
                {
                    whatsNew = Encoding.ASCII.GetString(buffer, ++index, val);
                }
            }
            return whatsNew;
        }

        /// <summary>
        /// Same length-prefixed parse as ReadRecvWhatsNew, applied to the version reply: length
        /// byte at offset 2 and text from offset 3.
        /// </summary>
        private string ReadRecvApkVersion(byte[] buffer, int index)
        {
            string apkVersion = null;
            if (buffer.Length > index + 1)
            {
                byte val = buffer[++index];
                if (val <= buffer.Length - (index + 1))
                {
                    apkVersion = Encoding.ASCII.GetString(buffer, ++index, val);
                }
            }
            return apkVersion;
        }

        /// <summary>
        /// Loops until it holds locker while operation is Idle, and returns with the lock still
        /// held. Each attempt waits up to LOCK_TIMEOUT milliseconds. If the lock is obtained while
        /// another exchange is in flight (its worker sits in Monitor.Wait, which releases the
        /// lock), the lock is given back and the loop retries. No order is guaranteed among several
        /// waiting workers.
        /// </summary>
        private void waitForIdle()
        {
            bool haveLock = false;
            do
            {
                // TryEnter sets haveLock to true only when it acquires the lock. Otherwise the
                // flag stays false and the loop tries again.
                Monitor.TryEnter(locker, LOCK_TIMEOUT, ref haveLock);

                if (haveLock && Operation.Idle != operation)
                {
                    haveLock = false;
                    Monitor.Exit(locker);
                }
            } while (!haveLock);
        }

        /// <summary>
        /// Queues readApkVersion on the task pool and returns immediately.
        /// </summary>
        public void ReadApkVersion(IPAddress target, Action<IPAddress, string> callback)
        {
            Task.Factory.StartNew(() => { readApkVersion(target, callback); });
        }

        public void readApkVersion(IPAddress target, Action<IPAddress, string> callback)
        {
            waitForIdle();

            operation = Operation.ReadApkVersion;
            pendingAddress = target;

            // Request [0x11, 0x21]. A reply starting [0x01, 0x11] or [0x01, 0x32] ends the wait.
            messagingService.Send(target, new byte[] { 0x11, 0x21 }, 2);

            bool result = Monitor.Wait(locker, WAIT_TIMEOUT);

            operation = Operation.Idle;
            string savedApkVersionChar = m_apkVersion;

            Monitor.Exit(locker);

            // Unlike the other reads, the callback also receives the target address, so one
            // callback can serve several screens at once.
            callback(target, result ? savedApkVersionChar : null);
        }

        /// <summary>
        /// Sends [0x09, 0x21] and waits for a reply of at least 20 bytes starting [0x09, 0x2C]. The
        /// callback gets the parsed settings, or null on timeout.
        /// </summary>
        private void readDisplaySettings(IPAddress target, Action<DisplaySettings> callback)
        {
            waitForIdle();

            operation = Operation.ReadDisplaySettings;
            pendingAddress = target;

            messagingService.Send(target, new byte[] { 0x09, 0x21 }, 2);

            bool result = Monitor.Wait(locker, WAIT_TIMEOUT);

            operation = Operation.Idle;
            DisplaySettings savedDisplaySettings = pendingDisplaySettings;

            Monitor.Exit(locker);

            callback(result ? savedDisplaySettings : null);
        }

        /// <summary>
        /// Sends [0x24, 0x21]. Any reply starting [0x24, 0x2C] completes the read, with
        /// BasicSettings parsed from offset 2.
        /// </summary>
        private void readBasicSettings(IPAddress target, Action<BasicSettings> callback)
        {
            waitForIdle();

            operation = Operation.ReadBasicSettings;
            pendingAddress = target;

            messagingService.Send(target, new byte[] { 0x24, 0x21 }, 2);

            bool result = Monitor.Wait(locker, WAIT_TIMEOUT);

            operation = Operation.Idle;
            BasicSettings savedBasicSettings = pendingBasicSettings;

            Monitor.Exit(locker);

            callback(result ? savedBasicSettings : null);
        }

        /// <summary>
        /// Sends [0x18, 0x21]. It completes only on a reply of at least 7 bytes starting [0x01,
        /// 0x18].
        /// </summary>
        private void readEventsChannelSettings(IPAddress target, Action<EventsChannelSettings> callback)
        {
            waitForIdle();


            operation = Operation.ReadEventChannelSettings;
            pendingAddress = target;

            messagingService.Send(target, new byte[] { 0x18, 0x21 }, 2);

            bool result = Monitor.Wait(locker, WAIT_TIMEOUT);

            operation = Operation.Idle;
            EventsChannelSettings localEventsChannelSettings = pendingEventChannelSettings;

            Monitor.Exit(locker);

            callback(result ? localEventsChannelSettings : null);
        }

        /// <summary>
        /// Each of these three wrappers starts its worker on the task pool, so concurrent calls
        /// queue up in waitForIdle.
        /// </summary>
        public void ReadDisplaySettings(IPAddress target, Action<DisplaySettings> callback)
        {
            Task.Factory.StartNew(() => { readDisplaySettings(target, callback); });
        }

        public void ReadBasicSettings(IPAddress target, Action<BasicSettings> callback)
        {
            Task.Factory.StartNew(() => { readBasicSettings(target, callback); });
        }

        public void ReadEventsChannelSettings(IPAddress target, Action<EventsChannelSettings> callback)
        {
            Task.Factory.StartNew(() => { readEventsChannelSettings(target, callback); });
        }

        /// <summary>
        /// The frame is 0x09, 0x2C and the serialized settings. It uses the first-group
        /// acknowledgement [0x01, 0x09], not the command-then-0x2C form.
        /// </summary>
        private void writeDisplaySettings(IPAddress target, DisplaySettings settings, Action<bool> callback)
        {
            waitForIdle();

            operation = Operation.WriteDisplaySettings;
            pendingAddress = target;

            var settingsBytes = settings.ToBytes();

            byte[] data = new byte[2 + settingsBytes.Length];
            data[0] = 0x09;
            data[1] = 0x2C;
            Array.Copy(settingsBytes, 0, data, 2, settingsBytes.Length);
            messagingService.Send(target, data, data.Length);

            bool result = Monitor.Wait(locker, WAIT_TIMEOUT);

            operation = Operation.Idle;

            Monitor.Exit(locker);

            callback(result);
        }

        /// <summary>
        /// The frame is 0x18, 0x2C and the serialized settings. The acknowledgement is exactly
        /// [0x18, 0x2C].
        /// </summary>
        private void writeEventChannelSettingsSettings(IPAddress target, EventsChannelSettings settings, Action<bool> callback)
        {
            waitForIdle();

            operation = Operation.WriteEventChannelSettings;
            pendingAddress = target;

            var settingsBytes = settings.ToBytes();

            byte[] data = new byte[2 + settingsBytes.Length];
            data[0] = 0x18;
            data[1] = 0x2C;
            Array.Copy(settingsBytes, 0, data, 2, settingsBytes.Length);
            messagingService.Send(target, data, data.Length);

            bool result = Monitor.Wait(locker, WAIT_TIMEOUT);

            operation = Operation.Idle;

            Monitor.Exit(locker);

            callback(result);
        }

        /// <summary>
        /// Public entry point for writeEventChannelSettingsSettings. The callback receives the Wait
        /// result.
        /// </summary>
        public void WriteEventChannelSettings(IPAddress target, EventsChannelSettings settings, Action<bool> callback)
        {
            Task.Factory.StartNew(() => { writeEventChannelSettingsSettings(target, settings, callback); });
        }

        /// <summary>
        /// The frame is 0x19, 0x2C and the serialized WebPrivateSettings. The exchange completes on
        /// the two-byte acknowledgement [0x19, 0x2C].
        /// </summary>
        private void writeWebLocalSettings(IPAddress target, WebPrivateSettings settings, Action<bool> callback)
        {
            waitForIdle();

            operation = Operation.WriteWebLocalSettings;
            pendingAddress = target;

            var settingsBytes = settings.ToBytes();

            byte[] data = new byte[2 + settingsBytes.Length];
            data[0] = 0x19;
            data[1] = 0x2C;
            Array.Copy(settingsBytes, 0, data, 2, settingsBytes.Length);
            messagingService.Send(target, data, data.Length);

            bool result = Monitor.Wait(locker, WAIT_TIMEOUT);

            operation = Operation.Idle;

            Monitor.Exit(locker);

            callback(result);
        }

        public void WriteWebLocalSettings(IPAddress target, WebPrivateSettings settings, Action<bool> callback)
        {
            Task.Factory.StartNew(() => { writeWebLocalSettings(target, settings, callback); });
        }

        /// <summary>
        /// Queues writeShareFolderSettings and returns immediately.
        /// </summary>
        public void WriteShareFolderSettings(IPAddress target, ShareFolderSettings settings, Action<bool> callback)
        {
            Task.Factory.StartNew(() => { writeShareFolderSettings(target, settings, callback); });
        }

        /// <summary>
        /// The frame is 0x2A, 0x2C and the serialized settings. The acknowledgement is [0x2A,
        /// 0x2C].
        /// </summary>
        private void writeShareFolderSettings(IPAddress target, ShareFolderSettings settings, Action<bool> callback)
        {
            waitForIdle();

            operation = Operation.WriteShareFolderSettings;
            pendingAddress = target;

            var settingsBytes = settings.ToBytes();

            byte[] data = new byte[2 + settingsBytes.Length];
            data[0] = 0x2A;
            data[1] = 0x2C;
            Array.Copy(settingsBytes, 0, data, 2, settingsBytes.Length);
            messagingService.Send(target, data, data.Length);

            bool result = Monitor.Wait(locker, WAIT_TIMEOUT);

            operation = Operation.Idle;

            Monitor.Exit(locker);

            callback(result);
        }

        /// <summary>
        /// The frame is 0x1A, 0x2C and the serialized settings. The acknowledgement is [0x1A,
        /// 0x2C].
        /// </summary>
        private void writeWebLoggingSettings(IPAddress target, WebLoggingSettings settings, Action<bool> callback)
        {
            waitForIdle();

            operation = Operation.WriteWebLoggingSettings;
            pendingAddress = target;

            var settingsBytes = settings.ToBytes();

            byte[] data = new byte[2 + settingsBytes.Length];
            data[0] = 0x1A;
            data[1] = 0x2C;
            Array.Copy(settingsBytes, 0, data, 2, settingsBytes.Length);
            messagingService.Send(target, data, data.Length);

            bool result = Monitor.Wait(locker, WAIT_TIMEOUT);

            operation = Operation.Idle;

            Monitor.Exit(locker);

            callback(result);
        }

        public void WriteWebLoggingSettings(IPAddress target, WebLoggingSettings settings, Action<bool> callback)
        {
            Task.Factory.StartNew(() => { writeWebLoggingSettings(target, settings, callback); });
        }

        /// <summary>
        /// Sends [0x1A, 0x21]. It completes on a reply of at least 3 bytes starting [0x01, 0x1A].
        /// </summary>
        private void readWebLoggingSettings(IPAddress target, Action<WebLoggingSettings> callback)
        {
            waitForIdle();


            operation = Operation.ReadWebLoggingSettings;
            pendingAddress = target;

            messagingService.Send(target, new byte[] { 0x1A, 0x21 }, 2);

            bool result = Monitor.Wait(locker, WAIT_TIMEOUT);

            operation = Operation.Idle;
            WebLoggingSettings savedWebLoggingSettings = pendingWebLoggingSettings;

            Monitor.Exit(locker);

            callback(result ? savedWebLoggingSettings : null);
        }

        public void ReadWebLoggingSettings(IPAddress target, Action<WebLoggingSettings> callback)
        {
            Task.Factory.StartNew(() => { readWebLoggingSettings(target, callback); });
        }

        /// <summary>
        /// Sends [0x19, 0x21]. It completes on a reply of at least 3 bytes starting [0x01, 0x19].
        /// </summary>
        private void readPrivateWebettings(IPAddress target, Action<WebPrivateSettings> callback)
        {
            waitForIdle();


            operation = Operation.ReadPrivateWebSettings;
            pendingAddress = target;

            messagingService.Send(target, new byte[] { 0x19, 0x21 }, 2);

            bool result = Monitor.Wait(locker, WAIT_TIMEOUT);

            operation = Operation.Idle;
            WebPrivateSettings savedPrivateWebSettings = pendingPrivateWebSettings;

            Monitor.Exit(locker);

            callback(result ? savedPrivateWebSettings : null);
        }

        public void ReadPrivateWebSettings(IPAddress target, Action<WebPrivateSettings> callback)
        {
            Task.Factory.StartNew(() => { readPrivateWebettings(target, callback); });
        }

        /// <summary>
        /// Sends [0x2a, 0x21]. It completes on a reply of at least 3 bytes starting [0x01, 0x2A].
        /// </summary>
        private void readShareFolderSettings(IPAddress target, Action<ShareFolderSettings> callback)
        {
            waitForIdle();


            operation = Operation.ReadShareFolderSettings;
            pendingAddress = target;

            messagingService.Send(target, new byte[] { 0x2a, 0x21 }, 2);

            bool result = Monitor.Wait(locker, WAIT_TIMEOUT);

            operation = Operation.Idle;
            ShareFolderSettings savedShareFolderSettings = pendingShareFolderSettings;

            Monitor.Exit(locker);

            callback(result ? savedShareFolderSettings : null);
        }
        public void ReadShareFolderSettings(IPAddress target, Action<ShareFolderSettings> callback)
        {
            Task.Factory.StartNew(() => { readShareFolderSettings(target, callback); });
        }

        /// <summary>
        /// Queues writeDisplaySettings. The callback reports whether [0x01, 0x09] arrived in time.
        /// </summary>
        public void WriteDisplaySettings(IPAddress target, DisplaySettings settings, Action<bool> callback)
        {
            Task.Factory.StartNew(() => { writeDisplaySettings(target, settings, callback); });
        }

        /// <summary>
        /// Sends [0x08, 0x21]. It completes on a reply of at least 7 bytes starting [0x08, 0x2C].
        /// </summary>
        private void readFactorySettings(IPAddress target, Action<FactorySettings> callback)
        {
            waitForIdle();

            operation = Operation.ReadFactorySettings;
            pendingAddress = target;

            messagingService.Send(target, new byte[] { 0x08, 0x21 }, 2);

            bool result = Monitor.Wait(locker, WAIT_TIMEOUT);

            operation = Operation.Idle;
            FactorySettings savedFactorySettings = pendingFactorySettings;

            Monitor.Exit(locker);

            callback(result ? savedFactorySettings : null);
        }

        public void ReadFactorySettings(IPAddress target, Action<FactorySettings> callback)
        {
            Task.Factory.StartNew(() => { readFactorySettings(target, callback); });
        }

        /// <summary>
        /// The frame is 0x08, 0x2C and the serialized settings. The acknowledgement is [0x01,
        /// 0x08].
        /// </summary>
        private void writeFactorySettings(IPAddress target, FactorySettings settings, Action<bool> callback)
        {
            waitForIdle();

            operation = Operation.WriteFactorySettings;
            pendingAddress = target;

            var settingsBytes = settings.ToBytes();

            byte[] data = new byte[2 + settingsBytes.Length];
            data[0] = 0x08;
            data[1] = 0x2C;
            Array.Copy(settingsBytes, 0, data, 2, settingsBytes.Length);
            messagingService.Send(target, data, data.Length);

            bool result = Monitor.Wait(locker, WAIT_TIMEOUT);

            operation = Operation.Idle;

            Monitor.Exit(locker);

            callback(result);
        }

        public void WriteFactorySettings(IPAddress target, FactorySettings settings, Action<bool> callback)
        {
            Task.Factory.StartNew(() => { writeFactorySettings(target, settings, callback); });
        }

        /// <summary>
        /// The channel byte goes first in place of a fixed command byte, then 0x2C and the level as
        /// a 4-byte big-endian integer. For example, channel 0x03 and level 7 give [0x03, 0x2C,
        /// 0x00, 0x00, 0x00, 0x07].
        /// </summary>
        private void writeSoundLevel(IPAddress target, byte channel, int levelInt, Action<bool> callback)
        {
            waitForIdle();

            operation = Operation.WriteVolumeLevel;
            pendingAddress = target;

            // HostToNetworkOrder combined with BitConverter.GetBytes yields big-endian bytes
            // whatever the machine's byte order.
            var arrayData = BitConverter.GetBytes(IPAddress.HostToNetworkOrder(levelInt));

            byte[] data = new byte[2 + arrayData.Length];
            data[0] = channel;
            data[1] = 0x2C;

            Array.Copy(arrayData, 0, data, 2, arrayData.Length);
            messagingService.Send(target, data, data.Length);

            bool result = Monitor.Wait(locker, WAIT_TIMEOUT);

            operation = Operation.Idle;

            Monitor.Exit(locker);

            callback(result);
        }


        /// <summary>
        /// Returns immediately. Any acknowledgement [0x01, 0x00..0x05] completes the write,
        /// whichever channel was sent.
        /// </summary>
        public void WriteSoundLevel(IPAddress target, byte channel, int level, Action<bool> callback)
        {
            Task.Factory.StartNew(() => { writeSoundLevel(target, channel, level, callback); });
        }
         

        /// <summary>
        /// The frame is 0x1B, 0x2C, a one-byte length and the name in ASCII. For example, "Lobby"
        /// gives [0x1B, 0x2C, 0x05, 'L', 'o', 'b', 'b', 'y']. The callback is true only if the
        /// reply arrived in time and its status byte was 0x01.
        /// </summary>
        public void writeDisplayName(IPAddress target, string name, Action<bool> callback)
        {
            waitForIdle();

            // Reset before the exchange, so a flag left over from an earlier call cannot count as
            // success.
            DisplayNameChanged = false;

            operation = Operation.WriteDisplayName;
            pendingAddress = target;

            // The length prefix is a single byte, so names longer than 255 characters do not fit
            // this frame.
            byte length = (byte)name.Length;

            byte[] data = new byte[3 + length];
            data[0] = 0x1B;
            data[1] = 0x2C;
            data[2] = (byte)name.Length;

            // Encoding.ASCII writes one byte per character and replaces non-ASCII characters with
            // '?', so the byte count matches name.Length.
            Encoding.ASCII.GetBytes(name, 0, name.Length, data, 3);

            messagingService.Send(target, data, data.Length);

            bool result = Monitor.Wait(locker, WAIT_TIMEOUT);

            operation = Operation.Idle;

            Monitor.Exit(locker);

            callback(result && DisplayNameChanged);
        }

        public void WriteDisplayName(IPAddress target, string newName, Action<bool> callback)
        {
            Task.Factory.StartNew(() => { writeDisplayName(target, newName, callback); });
        }



        /// <summary>
        /// Same frame layout as writeDisplayName with command byte 0x1F. The callback needs both a
        /// timely reply and a status byte of 0x01.
        /// </summary>
        public void writeDisplayLicense(IPAddress target, string droidVersion, Action<bool> callback)
        {
            waitForIdle();

            // Cleared first, so only a reply during this exchange can make the callback report
            // true.
            DisplayLicenseWrote = false;

            operation = Operation.WriteDisplayLicense;
            pendingAddress = target;

            byte length = (byte)droidVersion.Length;

            byte[] data = new byte[3 + length];
            data[0] = 0x1F;
            data[1] = 0x2C;
            data[2] = (byte)droidVersion.Length;

            Encoding.ASCII.GetBytes(droidVersion, 0, droidVersion.Length, data, 3);

            messagingService.Send(target, data, data.Length);

            bool result = Monitor.Wait(locker, WAIT_TIMEOUT);

            operation = Operation.Idle;

            Monitor.Exit(locker);

            callback(result && DisplayLicenseWrote);
        }

        public void WriteDisplayLicense(IPAddress target, string droidVersion, Action<bool> callback)
        {
            Task.Factory.StartNew(() => { writeDisplayLicense(target, droidVersion, callback); });
        }


        /// <summary>
        /// Sends a fixed 3-byte frame [0x20, 0x2C, rotation]. The acknowledgement is [0x01, 0x20].
        /// </summary>
        private void writeRotateDisplay(IPAddress target, byte rotation, Action<bool> callback)
        {
            waitForIdle();

            operation = Operation.WriteRotateDisplay;
            pendingAddress = target;

            byte[] data = new byte[3];
            data[0] = 0x20;
            data[1] = 0x2C;
            data[2] = rotation;

            messagingService.Send(target, data, data.Length);

            bool result = Monitor.Wait(locker, WAIT_TIMEOUT);

            operation = Operation.Idle;

            Monitor.Exit(locker);

            callback(result);
        }

        /// <summary>
        /// Returns immediately. The orientation byte is passed through unchanged.
        /// </summary>
        public void WriteRotateDisplay(IPAddress target, byte orientation, Action<bool> callback)
        {
            Task.Factory.StartNew(() => { writeRotateDisplay(target, orientation, callback); });
        }

        /// <summary>
        /// Like writeSoundLevel, but with fixed command byte 0x12, so the frame is 6 bytes with the
        /// value in big-endian order. The acknowledgement is [0x01, 0x12].
        /// </summary>
        private void writeBluetooth(IPAddress target, int levelInt, Action<bool> callback)
        {
            waitForIdle();

            operation = Operation.WriteBluetoothEnabled;
            pendingAddress = target;

            var arrayData = BitConverter.GetBytes(IPAddress.HostToNetworkOrder(levelInt));

            byte[] data = new byte[2 + arrayData.Length];
            data[0] = 0x12;
            data[1] = 0x2C;

            Array.Copy(arrayData, 0, data, 2, arrayData.Length);
            messagingService.Send(target, data, data.Length);

            bool result = Monitor.Wait(locker, WAIT_TIMEOUT);

            operation = Operation.Idle;

            Monitor.Exit(locker);

            callback(result);
        }
        public void WriteBluetooth(IPAddress target, int level, Action<bool> callback)
        {
            Task.Factory.StartNew(() => { writeBluetooth(target, level, callback); });
        }

        /// <summary>
        /// Sends [0x0A, 0x21]. It completes only on a reply of exactly 6 bytes starting [0x0A,
        /// 0x2C].
        /// </summary>
        private void readPowerManagementSettings(IPAddress target, Action<PowerManagementSettings> callback)
        {
            waitForIdle();

            operation = Operation.ReadPowerManagementSettings;
            pendingAddress = target;

            messagingService.Send(target, new byte[] { 0x0A, 0x21 }, 2);

            bool result = Monitor.Wait(locker, WAIT_TIMEOUT);

            operation = Operation.Idle;
            PowerManagementSettings savedPowerManagementSettings = pendingPowerManagementSettings;

            Monitor.Exit(locker);

            callback(result ? savedPowerManagementSettings : null);
        }

        public void ReadPowerManagementSettings(IPAddress target, Action<PowerManagementSettings> callback)
        {
            Task.Factory.StartNew(() => readPowerManagementSettings(target, callback));
        }

        /// <summary>
        /// The frame is 0x0A, 0x2C and the serialized settings. The acknowledgement is [0x01,
        /// 0x0A].
        /// </summary>
        private void writePowerManagementSettings(IPAddress target, PowerManagementSettings settings, Action<bool> callback)
        {
            waitForIdle();

            operation = Operation.WritePowerManagementSettings;
            pendingAddress = target;

            var settingsBytes = settings.ToBytes();

            byte[] data = new byte[2 + settingsBytes.Length];
            data[0] = 0x0A;
            data[1] = 0x2C;
            Array.Copy(settingsBytes, 0, data, 2, settingsBytes.Length);
            messagingService.Send(target, data, data.Length);

            bool result = Monitor.Wait(locker, WAIT_TIMEOUT);

            operation = Operation.Idle;

            Monitor.Exit(locker);

            callback(result);
        }

        public void WritePowerManagementSettings(IPAddress target, PowerManagementSettings settings, Action<bool> callback)
        {
            Task.Factory.StartNew(() => { writePowerManagementSettings(target, settings, callback); });
        }

        /// <summary>
        /// Broadcasts the same request to several screens and collects one reply state per address
        /// in the shared dictionary.
        /// </summary>
        private void readDisplayFlippedSettings(List<IPAddress> targets, Action<Dictionary<IPAddress, DownloadConfigValidationSettings>> callback)
        {
            waitForIdle();

            // pendingAddress is not set here. SinkMessage identifies replies by the dictionary
            // keys instead.
            operation = Operation.ReadDisplayFlippedSetting;

            // Clearing the shared dictionary also empties the one handed to the previous caller's
            // callback, since both are the same instance.
            pendingConfigValidationSettings.Clear();

            foreach (var target in targets)
            {
                // Dictionary.Add throws on a duplicate address, so the targets must be distinct.
                pendingConfigValidationSettings.Add(target, new DownloadConfigValidationSettings(target));

                // All requests go out before the wait. Replies that arrive meanwhile wait in
                // SinkMessage for the lock until Wait releases it.
                messagingService.Send(target, new byte[] { 0x10, 0x21 }, 2);
            }

            // The Wait result is ignored. After all replies or after the timeout the callback gets
            // every entry, and entries whose Responded is still false mark screens that did not
            // answer. With an empty target list nothing pulses, so the method waits the full
            // timeout and returns an empty dictionary.
            Monitor.Wait(locker, WAIT_TIMEOUT);

            operation = Operation.Idle;
            var responses = pendingConfigValidationSettings;

            Monitor.Exit(locker);

            // responses is the field instance itself, not a copy.
            callback(responses);
        }

        /// <summary>
        /// Public name for the multi-target read performed by readDisplayFlippedSettings.
        /// </summary>
        public void ReadConfigValidationSettings(List<IPAddress> targets, Action<Dictionary<IPAddress, DownloadConfigValidationSettings>> callback)
        {
            Task.Factory.StartNew(() => readDisplayFlippedSettings(targets, callback));
        }

        /// <summary>
        /// The frame is 0x22, 0x2C and the serialized settings. The acknowledgement is [0x22,
        /// 0x2C].
        /// </summary>
        private void writeHTTPReportingSettings(IPAddress target, ReportingSettingsHTTP settings, Action<bool> callback)
        {
            waitForIdle();

            operation = Operation.WriteHTTPReportingSettings;
            pendingAddress = target;

            var settingsBytes = settings.ToBytes();

            byte[] data = new byte[2 + settingsBytes.Length];
            data[0] = 0x22;
            data[1] = 0x2C;
            Array.Copy(settingsBytes, 0, data, 2, settingsBytes.Length);
            messagingService.Send(target, data, data.Length);

            bool result = Monitor.Wait(locker, WAIT_TIMEOUT);

            operation = Operation.Idle;

            Monitor.Exit(locker);

            callback(result);
        }

        public void WriteHTTPReportingSettings(IPAddress target, ReportingSettingsHTTP settings, Action<bool> callback)
        {
            Task.Factory.StartNew(() => { writeHTTPReportingSettings(target, settings, callback); });
        }

        /// <summary>
        /// Sends [0x22, 0x21]. It completes on a reply of at least 3 bytes starting [0x01, 0x22].
        /// </summary>
        private void readHTTPReportingSettings(IPAddress target, Action<ReportingSettingsHTTP> callback)
        {
            waitForIdle();

            operation = Operation.ReadHTTPReportingSettings;
            pendingAddress = target;

            messagingService.Send(target, new byte[] { 0x22, 0x21 }, 2);

            bool result = Monitor.Wait(locker, WAIT_TIMEOUT);

            operation = Operation.Idle;
            ReportingSettingsHTTP savedPowerManagementSettings = pendingReportingSettingsHTTP;

            Monitor.Exit(locker);

            callback(result ? savedPowerManagementSettings : null);
        }

        public void ReadHTTPReportingSettings(IPAddress target, Action<ReportingSettingsHTTP> callback)
        {
            Task.Factory.StartNew(() => readHTTPReportingSettings(target, callback));
        }

        /// <summary>
        /// The frame is 0x23, 0x2C and the serialized settings. The acknowledgement is [0x23,
        /// 0x2C].
        /// </summary>
        private void writeSQSReportingSettings(IPAddress target, ReportingSettingsSQS settings, Action<bool> callback)
        {
            waitForIdle();

            operation = Operation.WriteSQSReportingSettings;
            pendingAddress = target;

            var settingsBytes = settings.ToBytes();

            byte[] data = new byte[2 + settingsBytes.Length];
            data[0] = 0x23;
            data[1] = 0x2C;
            Array.Copy(settingsBytes, 0, data, 2, settingsBytes.Length);
            messagingService.Send(target, data, data.Length);

            // SQS writes wait up to 8000 ms instead of WAIT_TIMEOUT, and the lock stays
            // unavailable to other workers for that whole time.
            bool result = Monitor.Wait(locker, 8000);

            operation = Operation.Idle;

            Monitor.Exit(locker);

            callback(result);
        }

        public void WriteSQSReportingSettings(IPAddress target, ReportingSettingsSQS settings, Action<bool> callback)
        {
            Task.Factory.StartNew(() => { writeSQSReportingSettings(target, settings, callback); });
        }

        /// <summary>
        /// Sends [0x23, 0x21]. It completes on a reply of at least 3 bytes starting [0x01, 0x23].
        /// </summary>
        private void readSQSReportingSettings(IPAddress target, Action<ReportingSettingsSQS> callback)
        {
            waitForIdle();

            operation = Operation.ReadSQSReportingSettings;
            pendingAddress = target;

            messagingService.Send(target, new byte[] { 0x23, 0x21 }, 2);

            bool result = Monitor.Wait(locker, WAIT_TIMEOUT);

            operation = Operation.Idle;
            ReportingSettingsSQS savedPowerManagementSettings = pendingReportingSettingsSQS;

            Monitor.Exit(locker);

            callback(result ? savedPowerManagementSettings : null);
        }

        public void ReadSQSReportingSettings(IPAddress target, Action<ReportingSettingsSQS> callback)
        {
            Task.Factory.StartNew(() => readSQSReportingSettings(target, callback));
        }

        /// <summary>
        /// The frame is 6 bytes: 0x06, 0x2C and the level as a big-endian int. For example, level
        /// 50 gives [0x06, 0x2C, 0x00, 0x00, 0x00, 0x32]. The acknowledgement is [0x01, 0x06].
        /// </summary>
        private void writeBrightnessLevel(IPAddress target, int levelInt, Action<bool> callback)
        {
            waitForIdle();

            operation = Operation.WriteBrightnessLevel;
            pendingAddress = target;

            var arrayData = BitConverter.GetBytes(IPAddress.HostToNetworkOrder(levelInt));

            byte[] data = new byte[2 + arrayData.Length];
            data[0] = 0x06;
            data[1] = 0x2C;

            Array.Copy(arrayData, 0, data, 2, arrayData.Length);
            messagingService.Send(target, data, data.Length);

            bool result = Monitor.Wait(locker, WAIT_TIMEOUT);

            operation = Operation.Idle;

            Monitor.Exit(locker);

            callback(result);
        }

        public void WriteBrightnessLevel(IPAddress target, int level, Action<bool> callback)
        {
            Task.Factory.StartNew(() => { writeBrightnessLevel(target, level, callback); });
        }



        /// <summary>
        /// Returns immediately. The callback is true only if the screen replied in time with status
        /// 0x01.
        /// </summary>
        public void WriteWiFiSettings(IPAddress target, String xmlSettings, Action<bool> callback)
        {
            Task.Factory.StartNew(() => { writeWiFiSettings(target, xmlSettings, callback); });

        }

        /// <summary>
        /// Encodes the settings text as UTF-8 behind a size field. For example, 10 bytes of text
        /// give [0x33, 0x2C, 0x04, 0x00, 0x00, 0x00, 0x0A, then the 10 bytes], 17 bytes in total.
        /// </summary>
        private void writeWiFiSettings(IPAddress target, String xmlSettings, Action<bool> callback)
        {
            waitForIdle();

            operation = Operation.WriteWiFiSettings;
            pendingAddress = target;

            // Cleared before sending, so only a 0x01 status from this exchange can make the
            // callback report true.
            WifiSetingsWrote = false;

            var settingsBytes = Encoding.UTF8.GetBytes(xmlSettings);
            var settingsSizeBytes = BitConverter.GetBytes(IPAddress.HostToNetworkOrder(settingsBytes.Length));

            byte[] data = new byte[3 + settingsSizeBytes.Length + settingsBytes.Length];
            data[0] = 0x33;
            data[1] = 0x2C;
            // The third byte gives the width of the size field, which is always 4 for an int. The
            // UTF-8 byte count follows in big-endian order.
            data[2] = (byte)settingsSizeBytes.Length;
            Array.Copy(settingsSizeBytes, 0, data, 3, settingsSizeBytes.Length);
            Array.Copy(settingsBytes, 0, data, 3 + settingsSizeBytes.Length, settingsBytes.Length);

            messagingService.Send(target, data, data.Length);

            // WiFi writes wait up to 1600 ms instead of WAIT_TIMEOUT.
            bool result = Monitor.Wait(locker, 1600);

            operation = Operation.Idle;

            Monitor.Exit(locker);

            callback(result && WifiSetingsWrote);
        }

        /// <summary>
        /// Queues readWiFiSettings and returns immediately.
        /// </summary>
        public void ReadWiFiSettings(IPAddress target, Action<ConfigWiFi> callback)
        {
            Task.Factory.StartNew(() => readWiFiSettings(target, callback));
        }

        /// <summary>
        /// Sends [0x33, 0x21] and completes on a reply of at least 3 bytes starting [0x01, 0x33].
        /// The callback gets the deserialized ConfigWiFi, or null on timeout.
        /// </summary>
        private void readWiFiSettings(IPAddress target, Action<ConfigWiFi> callback)
        {
            waitForIdle();

            operation = Operation.ReadWiFiSettings;
            pendingAddress = target;

            messagingService.Send(target, new byte[] { 0x33, 0x21 }, 2);

            bool result = Monitor.Wait(locker, WAIT_TIMEOUT);

            operation = Operation.Idle;
            ConfigWiFi savedPowerManagementSettings = pendingSettingsWiFi;

            Monitor.Exit(locker);

            callback(result ? savedPowerManagementSettings : null);
        }




    }
}
