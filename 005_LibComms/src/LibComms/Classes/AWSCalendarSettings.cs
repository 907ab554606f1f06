/*
 * Packs calendar settings into a length-prefixed ASCII byte record and reads them back. ToBytes
 * writes a flag byte, then Region, FileKey, the update minutes as decimal text, AccessKey and
 * SecretKey, each preceded by a one-byte length; a disabled instance becomes the single byte 0.
 * FromBytes walks the same fields in the same order, so the two methods have to change together.
 */
using System;
using System.Text;
using System.Text;

namespace LibComms
{
    public class AWSCalendarSettings
    {
        public bool Enabled { get; set; }
        public string FileKey { get; set; }
        public int UpdateMins { get; set; }
        public string Region { get; set; }
        public string AccessKey { get; set; }
        public string SecretKey { get; set; }

        /// <summary>
        /// These defaults are also what FromBytes returns for a disabled record, since it stops
        /// reading after the flag byte.
        /// </summary>
        public AWSCalendarSettings()
        {
            Enabled = false;
            FileKey = "";
            UpdateMins = 10;
            Region = "N/A";
            AccessKey = "";
            SecretKey = "";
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

            string upd = UpdateMins.ToString();

            // One length byte per field (5) plus the flag byte (1); e.g. Region of 9 chars,
            // FileKey of 7, UpdateMins 10 as "10" (2) and empty keys give 9+7+2+0+0+5+1 = 24
            // bytes.
            data = new byte[FileKey.Length +
                            Region.Length +
                            upd.Length +
                            AccessKey.Length +
                            SecretKey.Length + 5 + 1];

            index = 0;

            data[index] = (byte)(Enabled == true ? 1 : 0);
            index++;

            data[index++] = (byte)(Region.Length);
            // ASCII encoding writes one byte per character, which is why each field's character
            // count is also its byte count in the record.
            Encoding.ASCII.GetBytes(Region, 0, Region.Length, data, index);
            index += Region.Length;

            data[index++] = (byte)(FileKey.Length);
            Encoding.ASCII.GetBytes(FileKey, 0, FileKey.Length, data, index);
            index += FileKey.Length;

            data[index++] = (byte)(upd.Length);
            Encoding.ASCII.GetBytes(upd, 0, upd.Length, data, index);
            index += upd.Length;

            data[index++] = (byte)(AccessKey.Length);
            Encoding.ASCII.GetBytes(AccessKey, 0, AccessKey.Length, data, index);
            index += AccessKey.Length;

            data[index++] = (byte)(SecretKey.Length);
            Encoding.ASCII.GetBytes(SecretKey, 0, SecretKey.Length, data, index);
            index += SecretKey.Length;

            return data;
        }

        public static AWSCalendarSettings FromBytes(byte[] buffer, int index)
        {
            AWSCalendarSettings result = new AWSCalendarSettings();
            int byteArrayLength = 0;
            int upd = 0;

            // Only a flag byte equal to 1 counts as enabled; any other value yields a default,
            // disabled instance without reading further.
            result.Enabled = (buffer[index] == 1);
            if (result.Enabled == false)
                return result;

            index++;
            byteArrayLength = buffer[index++];
            // A declared length that runs past the end of the buffer rejects the whole record with
            // null.
            if (byteArrayLength > buffer.Length - index) return null;

            result.Region = Encoding.ASCII.GetString(buffer, index, byteArrayLength);
            index += byteArrayLength;

            byteArrayLength = buffer[index++];
            if (byteArrayLength > buffer.Length - index) return null;

            result.FileKey = Encoding.ASCII.GetString(buffer, index, byteArrayLength);
            index += byteArrayLength;

            byteArrayLength = buffer[index++];
            if (byteArrayLength > buffer.Length - index) return null;

            // The minutes travel as decimal text, so a field that does not parse as an Int32 also
            // returns null.
            if (Int32.TryParse(Encoding.ASCII.GetString(buffer,
                index, byteArrayLength), out upd) == false)
                return null;

            result.UpdateMins = upd;
            index += byteArrayLength;

            byteArrayLength = buffer[index++];
            result.AccessKey = Encoding.ASCII.GetString(buffer, index, byteArrayLength);
            index += byteArrayLength;

            byteArrayLength = buffer[index++];
            result.SecretKey = Encoding.ASCII.GetString(buffer, index, byteArrayLength);
            index += byteArrayLength;

            return result;
        }
    }
}
