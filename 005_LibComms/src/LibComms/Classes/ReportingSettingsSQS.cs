/*
 * Converts SQS reporting settings to and from a length-prefixed ASCII byte record. When enabled,
 * ToBytes writes a flag byte 1 followed by QueueName, AWSKey, AWSSecret, AWSRegion and Cycle, each
 * as a one-byte length plus its text, with Cycle in decimal digits; disabled settings become the
 * single byte 0. FromBytes reads the same sequence back, so the field order in both methods has to
 * match.
 */
using System;
using System.Text;

namespace LibComms
{
    public class ReportingSettingsSQS
    {
        public bool Enabled { get; set; }
        public string QueueName { get; set; }
        public string AWSKey { get; set; }
        public string AWSSecret { get; set; }
        public string AWSRegion { get; set; }
        public int Cycle { get; set; }

        /// <summary>
        /// These placeholder values are what FromBytes hands back for a disabled record, because it
        /// reads nothing after the flag.
        /// </summary>
        public ReportingSettingsSQS()
        {
            Enabled = false;
            QueueName = "N/A";
            AWSKey = "UNKNOWN";
            AWSSecret = "UNKNOWN";
            AWSRegion = "UNKNOWN";
            Cycle = 20;
        }

        public byte[] ToBytes()
        {
            byte[] data = null;
            int index = 0;

            if(Enabled == false)
            {
                data = new byte[1];
                data[index] = 0;
                return data;
            }

            string cycle = Cycle.ToString();

            // Five length bytes plus the flag byte; with the default strings, "N/A" (3), three
            // "UNKNOWN" values (7 each) and Cycle 20 as "20" (2), the record is 3+21+2+5+1 = 32
            // bytes.
            data = new byte[QueueName.Length +
                            AWSKey.Length +
                            AWSSecret.Length +
                            cycle.Length +
                            AWSRegion.Length + 5 + 1];

            index = 0;

            data[index] = (byte)(Enabled == true ? 1 : 0);
            index++;

            // The length byte holds the character count, and ASCII emits one byte per character,
            // so the reader can step over exactly that many bytes.
            data[index++] = (byte)(QueueName.Length);
            Encoding.ASCII.GetBytes(QueueName, 0, QueueName.Length, data, index);
            index += QueueName.Length;

            data[index++] = (byte)(AWSKey.Length);
            Encoding.ASCII.GetBytes(AWSKey, 0, AWSKey.Length, data, index);
            index += AWSKey.Length;

            data[index++] = (byte)(AWSSecret.Length);
            Encoding.ASCII.GetBytes(AWSSecret, 0, AWSSecret.Length, data, index);
            index += AWSSecret.Length;

            data[index++] = (byte)(AWSRegion.Length);
            Encoding.ASCII.GetBytes(AWSRegion, 0, AWSRegion.Length, data, index);
            index += AWSRegion.Length;

            data[index++] = (byte)(cycle.Length);
            Encoding.ASCII.GetBytes(cycle, 0, cycle.Length, data, index);
            index += cycle.Length;

            return data;
        }

        public static ReportingSettingsSQS FromBytes(byte[] buffer, int index)
        {
            ReportingSettingsSQS result = new ReportingSettingsSQS();

            byte byteArrayLength = 0;

            result.Enabled = (buffer[index] == 1);
            if (result.Enabled == false) return result;

            index++;
            byteArrayLength = buffer[index++];

            // Every field's length is checked against the bytes remaining after its length byte;
            // one that overruns makes the method return null.
            if (byteArrayLength > buffer.Length - index) return null;

            result.QueueName = Encoding.ASCII.GetString(buffer, index, byteArrayLength);
            index += byteArrayLength;

            byteArrayLength = buffer[index++];
            if (byteArrayLength > buffer.Length - index) return null;

            result.AWSKey = Encoding.ASCII.GetString(buffer, index, byteArrayLength);
            index += byteArrayLength;

            byteArrayLength = buffer[index++];
            if (byteArrayLength > buffer.Length - index) return null;

            result.AWSSecret = Encoding.ASCII.GetString(buffer, index, byteArrayLength);
            index += byteArrayLength;

            byteArrayLength = buffer[index++];
            if (byteArrayLength > buffer.Length - index) return null;

            result.AWSRegion = Encoding.ASCII.GetString(buffer, index, byteArrayLength);
            index += byteArrayLength;

            byteArrayLength = buffer[index++];
            if (byteArrayLength > buffer.Length - index) return null;

            int cnt = 0;
            bool success;
            // Cycle is stored as text and parsed last; a value that is not a valid Int32 rejects
            // the record with null.
            success = Int32.TryParse(Encoding.ASCII.GetString(buffer, index, byteArrayLength), out cnt);
            if(success == false)
                return null;

            result.Cycle = cnt;
            index += byteArrayLength;

            return result;
        }
    }
}
