/*
 * Converts HTTP reporting settings to and from a compact byte record. ToBytes writes a flag byte
 * 1, then URL, Port and Cycle, each as a one-byte length followed by ASCII text, with Port and
 * Cycle as decimal digits; a disabled instance becomes the single byte 0. FromBytes reads the
 * fields in that order and returns null on a bad length or number.
 */
using System;
using System.Text;

namespace LibComms
{
    public class ReportingSettingsHTTP
    {
        public bool Enabled { get; set; }
        public string URL { get; set; }
        public int Port { get; set; }
        public int Cycle { get; set; }

        public ReportingSettingsHTTP()
        {
            Enabled = false;
            URL = "N/A";
            Port = 80;
            Cycle = 20;
        }

        public byte[] ToBytes()
        {
            byte[] data = null;
            int index = 0;

            if (Enabled == false)
            {
                data = new byte[1];
                data[index] = 0;
                return data;
            }

            string port = Port.ToString();
            string cycle = Cycle.ToString();

            // Three length bytes plus the flag byte; with the defaults URL "N/A", Port 80 and
            // Cycle 20 this is 3+2+2+3+1 = 11 bytes: 01 03 N / A 02 8 0 02 2 0.
            data = new byte[URL.Length +
                            port.Length +
                            cycle.Length + 3 + 1];

            index = 0;

            data[index] = (byte)(Enabled == true ? 1 : 0);
            index++;

            data[index++] = (byte)(URL.Length);
            Encoding.ASCII.GetBytes(URL, 0, URL.Length, data, index);
            index += URL.Length;

            data[index++] = (byte)(port.Length);
            Encoding.ASCII.GetBytes(port, 0, port.Length, data, index);
            index += port.Length;

            data[index++] = (byte)(cycle.Length);
            Encoding.ASCII.GetBytes(cycle, 0, cycle.Length, data, index);
            index += cycle.Length;

            return data;
        }

        public static ReportingSettingsHTTP FromBytes(byte[] buffer, int index)
        {
            ReportingSettingsHTTP result = new ReportingSettingsHTTP();

            byte byteArrayLength = 0;
            int tmp = 0;

            // Any flag other than 1 returns default settings without reading past the flag byte.
            result.Enabled = (buffer[index] == 1);
            if (result.Enabled == false) return result;

            index++;
            byteArrayLength = buffer[index++];

            // Each length is checked against the bytes left after its length byte; one larger than
            // that yields null.
            if (byteArrayLength > buffer.Length - index) return null;

            result.URL = Encoding.ASCII.GetString(buffer, index, byteArrayLength);
            index += byteArrayLength;

            bool success;

            byteArrayLength = buffer[index++];
            if (byteArrayLength > buffer.Length - index) return null;

            // Port must parse as an Int32; text such as "8a" makes the whole result null.
            success = Int32.TryParse(Encoding.ASCII.GetString(buffer, index, byteArrayLength), out tmp);
            if (success == false)
                return null;

            result.Port = tmp;
            index += byteArrayLength;

            byteArrayLength = buffer[index++];
            if (byteArrayLength > buffer.Length - index) return null;

            success = Int32.TryParse(Encoding.ASCII.GetString(buffer, index, byteArrayLength), out tmp);
            if (success == false)
                return null;

            result.Cycle = tmp;
            index += byteArrayLength;

            return result;
        }
    }
}
