/*
 * Records one device's reply to a configuration query, keyed by the IP address given to the
 * constructor. Respond parses a reply buffer into a responded flag, a width, a height and a
 * revision byte. RevisionString maps revisions 0 to 4 to labels and anything else to "Unknown".
 * DisplayPortrait is changed only through its setter.
 */
using System;
using System.Net;

namespace LibComms
{
    public class DownloadConfigValidationSettings
    {
        private bool _responded;
        private bool _displayPortrait;
        private IPAddress _ipAddress;
        private int _width;
        private int _height;
        private Byte m_revision;
        public Byte Revision
        {
            get
            {
                return m_revision;
            }
            set
            {
                m_revision = value;
            }
        }

        public string RevisionString()
        {
            if(0 == m_revision)
            {
                return "0Droid";
            }
            else if(1 == m_revision)
            {
                return "1Droid";
            }
            else if(2 == m_revision)
            {
                return "2Droid";
            }
            else if(3 == m_revision)
            {
                return "3Droid";
            }
            else if(4 == m_revision)
            {
                return "4Droid";
            }

            return "Unknown";
        }

        public bool Responded
        {
            get
            {
                return _responded;
            }
            set
            {
                _responded = value;
            }
        }

        public bool DisplayPortrait
        {
            get
            {
                return _displayPortrait;
            }
            set
            {
                _displayPortrait = value;
            }
        }

        public IPAddress IPAddress
        {
            get
            {
                return _ipAddress;
            }
            set
            {
                _ipAddress = value;
            }
        }

        public int Width
        {
            get
            {
                return _width;
            }
            set
            {
                _width = value;
            }
        }

        public int Height
        {
            get
            {
                return _height;
            }
            set
            {
                _height = value;
            }
        }

        public DownloadConfigValidationSettings(IPAddress address)
        {
            _ipAddress = address;
        }

        /// <summary>
        /// Needs at least 11 bytes: these reads sit outside the try, so a shorter buffer throws
        /// from BitConverter.
        /// </summary>
        public void Respond(byte[] data)
        {
            _responded = true;

            // Width and height are big-endian 32-bit integers at offsets 3 and 7.
            // NetworkToHostOrder flips them on little-endian hosts, so bytes 00 00 02 80 give 640.
            _width = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(data, 3));
            _height = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(data, 7));

            // Revision 3 stays only if reading the last byte throws.
            m_revision = 3;
            try
            {
                // The revision is the buffer's final byte, whatever its length. With a 12-byte
                // reply it is data[11]. With exactly 11 bytes it shares data[10] with the height
                // field.
                m_revision = data[data.Length-1];
            }
            catch(Exception)
            {
            }
        }
    }
}
