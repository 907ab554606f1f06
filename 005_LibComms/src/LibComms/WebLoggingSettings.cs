/*
 * Holds a web logging URL and port, and converts them to and from a byte record. The record is a
 * flag byte and, only when enabled, two length-prefixed ASCII fields: the URL and the port as
 * decimal text. FromBytes reads them back from a caller-given offset. It gives defaults when
 * disabled and null on a length overrun or an unparsable port.
 */
using System;
using System.Text;

namespace LibComms
{
    public class WebLoggingSettings
    {
        public bool Enabled { get; set; }
        public string URL { get; set; }
        public int Port { get; set; }

        /// <summary>
        /// FromBytes returns these values unchanged for a disabled record, including port 8181.
        /// </summary>
        public WebLoggingSettings()
        {
            this.Enabled = false;
            this.URL = "N/A";
            this.Port = 8181;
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
            
            string s = this.Port.ToString();
            // URL length plus port digits plus two length bytes and the flag. For example, URL
            // "logs.local" (10) and port 8181 give 10 + 4 + 2 + 1 = 17 bytes.
            bytearr = new byte[this.URL.Length + s.Length + 2 + 1];
            int index = 0;
            bytearr[index++] = (byte)(this.Enabled ? 1 : 0);

            bytearr[index++] = (byte)this.URL.Length;
            Encoding.ASCII.GetBytes(this.URL, 0, this.URL.Length, bytearr, index);
            index += this.URL.Length;

            bytearr[index++] = (byte)s.Length;
            Encoding.ASCII.GetBytes(s, 0, s.Length, bytearr, index);
            index += s.Length;

            return bytearr;
        }

        public static WebLoggingSettings FromBytes(byte[] buffer, int index)
        {
            WebLoggingSettings p = new WebLoggingSettings();
            string s;
            int iv;
            byte bLen;

            // The flag byte is consumed here directly, so the offset already points at the URL
            // length when the record is enabled.
            p.Enabled = (buffer[index++] == 1);
            if (!(p.Enabled))
            {
                return p;
            }

            bLen = buffer[index++];
            // An announced URL length larger than the bytes remaining gives null.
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
            s = Encoding.ASCII.GetString(buffer, index, bLen);
            // The port has to be numeric text. Otherwise the result is null rather than keeping
            // 8181.
            if (!(Int32.TryParse(s, out iv)))
            {
                return null;
            }
            p.Port = iv;
            // Reading stops right after the port, which is the record's last field.
            return p;

        }
    }
}
