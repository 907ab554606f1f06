/*
 * Holds a web source URL, file name, update interval and optional port, and converts them to and
 * from a byte record. ToBytes writes a flag byte, then, when enabled, length-prefixed ASCII fields
 * for URL, FileName and UpdateMins, followed by a bare SpecifyPortNumber byte. A length-prefixed
 * port is added only when that byte is 1. FromBytes follows the same two-level flag structure from
 * a caller-given offset. It returns defaults when disabled, stops after the second flag when no
 * port is given, and returns null on a length overrun or a failed parse.
 */
using System;
using System.Text;

namespace LibComms
{
    public class WebPrivateSettings
    {
        public bool Enabled { get; set; }
        public string URL { get; set; }
        public int Port { get; set; }
        public bool SpecifyPortNumber { get; set; }
        public string FileName { get; set; }
        public int UpdateMins { get; set; }

        /// <summary>
        /// SpecifyPortNumber is not set here, so it keeps the bool default of false, and Port
        /// starts at 0.
        /// </summary>
        public WebPrivateSettings() 
        {
            this.Enabled = false;
            this.URL = "N/A";
            this.FileName = "";
            this.UpdateMins = 10;
            this.Port = 0;
        }

        public byte[] ToBytes()
        {
            byte[] bytearr = null;
            if (!(this.Enabled))
            {
                bytearr = new byte[1];
                bytearr[0] = 0x00;
                return bytearr;
            }

            string updateMins = this.UpdateMins.ToString();
            string port = this.Port.ToString();
            // The extra 6 bytes are the enable flag, three length bytes, the port flag and the
            // port length byte. For example, URL "host" (4), FileName "a.txt" (5), UpdateMins 10
            // (2) and port 0 (1) give 18 bytes.
            bytearr = new byte[this.FileName.Length + this.URL.Length + updateMins.Length + port.Length + 4 + 2];
            int index = 0;
            bytearr[index++] = (byte)(this.Enabled ? 1 : 0);

            bytearr[index++] = (byte)this.URL.Length;
            Encoding.ASCII.GetBytes(this.URL, 0, this.URL.Length, bytearr, index);
            index += this.URL.Length;

            bytearr[index++] = (byte)this.FileName.Length;
            Encoding.ASCII.GetBytes(this.FileName, 0, this.FileName.Length, bytearr, index);
            index += this.FileName.Length;

            bytearr[index++] = (byte)updateMins.Length;
            Encoding.ASCII.GetBytes(updateMins, 0, updateMins.Length, bytearr, index);
            index += updateMins.Length;

            // This flag byte has no length prefix. The port field after it exists only when the
            // flag is 1.
            bytearr[index++] = (byte)(this.SpecifyPortNumber ? 1 : 0);

            if (this.SpecifyPortNumber)
            {
                bytearr[index++] = (byte)port.Length;
                Encoding.ASCII.GetBytes(port, 0, port.Length, bytearr, index);
                index += port.Length;
            }

            return bytearr;
        }

        public static WebPrivateSettings FromBytes(byte[] buffer, int index)
        {
            WebPrivateSettings p = new WebPrivateSettings();
            string s;
            int iv;
            byte bLen;
            
            // A first byte other than 1 returns defaults without advancing or reading anything
            // else.
            p.Enabled = (buffer[index] == 1);
            if (!(p.Enabled))
            {
                return p;
            }
            index++;

            bLen = buffer[index++];
            if (bLen > (buffer.Length - index))
            {
                return null;
            }
            p.URL = Encoding.ASCII.GetString(buffer, index, bLen);
            index += bLen;

            bLen = buffer[index++];
            if (bLen > (buffer.Length - index))
            {
                return null;
            }
            p.FileName = Encoding.ASCII.GetString(buffer, index, bLen);
            index += bLen;

            bLen = buffer[index++];
            if (bLen > (buffer.Length - index))
            {
                return null;
            }
            s = Encoding.ASCII.GetString(buffer, index, bLen);
            // A non-numeric interval rejects the whole record with null.
            if (!(Int32.TryParse(s, out iv)))
            {
                return null;
            }
            p.UpdateMins = iv;
            index += bLen;

            // The reader mirrors the writer here. A port flag other than 1 ends the record,
            // leaving Port at 0.
            p.SpecifyPortNumber = (buffer[index++] == 1);
            if (!(p.SpecifyPortNumber))
            {
                return p;
            }

            bLen = buffer[index++];
            if (bLen > (buffer.Length - index))
            {
                return null;
            }
            s = Encoding.ASCII.GetString(buffer, index, bLen);
            // When the port flag is set, the port must be present and numeric, or the result is
            // null.
            if (!(Int32.TryParse(s, out iv)))
            {
                return null;
            }
            p.Port = iv;
            return p;
        }
    }
}
