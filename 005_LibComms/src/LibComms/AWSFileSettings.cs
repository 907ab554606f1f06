/*
 * Holds an AWS region, an object key, an update interval and an access/secret key pair, and
 * converts them to and from a compact byte record. ToBytes writes a flag byte and, only when
 * enabled, five length-prefixed ASCII fields in the order Region, FileKey, UpdateMins (as decimal
 * text), AccessKey, SecretKey. FromBytes reads the same fields back in the same order, starting at
 * an offset the caller gives. A disabled object travels as a single zero byte, and FromBytes turns
 * it back into a default object. The two methods must keep their field order in step.
 */
using System;
using System.Text;

namespace LibComms
{
    public class AWSFileSettings
    {
        public bool Enabled { get; set; }
        public string Region { get; set; }
        public string FileKey { get; set; }
        public int UpdateMins { get; set; }
        public string AccessKey { get; set; }
        public string SecretKey { get; set; }

        /// <summary>
        /// These defaults are what FromBytes returns for a disabled record, because it only
        /// overwrites fields it actually reads.
        /// </summary>
        public AWSFileSettings()
        {
            this.Enabled = false;
            this.FileKey = "";
            this.UpdateMins = 10;
            this.Region = "N/A";
            this.AccessKey = "";
            this.SecretKey= "";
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
            // The interval is sent as decimal text, not as binary, so its length prefix is the
            // digit count (plus one for a minus sign).
            string sUM = this.UpdateMins.ToString();
            // The size is one flag byte, one length byte per field and the field characters. For
            // example, Region "eu-west-1" (9), FileKey "a.mp4" (5), UpdateMins 10 ("10", 2) and
            // empty keys give 1 + 5 + 16 = 22 bytes.
            bytearr = new byte[this.FileKey.Length + this.Region.Length + sUM.Length + this.AccessKey.Length + this.SecretKey.Length + 5 + 1];
            int index = 0;
            // This is always 1 here, because the disabled case has already returned.
            bytearr[index++] = (byte)(this.Enabled ? 1 : 0);

            // Each field is a length byte followed by that many ASCII bytes, and index moves past
            // both so the next field starts right after.
            bytearr[index++] = (byte)this.Region.Length;
            Encoding.ASCII.GetBytes(this.Region, 0, this.Region.Length, bytearr, index);
            index += this.Region.Length;

            bytearr[index++] = (byte)this.FileKey.Length;
            Encoding.ASCII.GetBytes(this.FileKey, 0, this.FileKey.Length, bytearr, index);
            index += this.FileKey.Length;

            bytearr[index++] = (byte)sUM.Length;
            Encoding.ASCII.GetBytes(sUM, 0, sUM.Length, bytearr, index);
            index += sUM.Length;

            bytearr[index++] = (byte)this.AccessKey.Length;
            Encoding.ASCII.GetBytes(this.AccessKey, 0, this.AccessKey.Length, bytearr, index);
            index += this.AccessKey.Length;

            bytearr[index++] = (byte)this.SecretKey.Length;
            Encoding.ASCII.GetBytes(this.SecretKey, 0, this.SecretKey.Length, bytearr, index);
            index += this.SecretKey.Length;

            return bytearr;
        }

        /// <summary>
        /// Parses a record written by ToBytes, beginning at buffer[index]. It returns a default
        /// object when the first byte is not 1, and null when a checked length overruns the buffer
        /// or the interval text does not parse.
        /// </summary>
        public static AWSFileSettings FromBytes(byte[] buffer, int index)
        {
            AWSFileSettings fs = new AWSFileSettings();
            string s;
            int iv;
            byte bLen;
            
            fs.Enabled = buffer[index] == 1;
            if (!(fs.Enabled))
            {
                return fs;
            }
            // The position moves past the flag byte only for an enabled record, where
            // length-prefixed fields follow.
            index++;

            bLen = buffer[index++];
            // bLen is compared with the bytes left after the length byte. For example, with a
            // buffer length of 20 and index 6, a bLen of 15 exceeds 14 and gives null.
            if (bLen > (buffer.Length - index))
            {
                return null;
            }
            fs.Region = Encoding.ASCII.GetString(buffer, index, bLen);
            index += bLen;

            bLen = buffer[index++];
            if (bLen > (buffer.Length - index))
            {
                return null;
            }
            fs.FileKey = Encoding.ASCII.GetString(buffer, index, bLen);
            index += bLen;

            bLen = buffer[index++];
            if (bLen > (buffer.Length - index))
            {
                return null;
            }
            s = Encoding.ASCII.GetString(buffer, index, bLen);
            // Empty or non-numeric text fails TryParse and makes the whole result null, rather
            // than keeping the default of 10.
            if (!(Int32.TryParse(s, out iv)))
            {
                return null;
            }
            fs.UpdateMins = iv;
            index += bLen;

            bLen = buffer[index++];
            fs.AccessKey = Encoding.ASCII.GetString(buffer, index, bLen);
            index += bLen;

            bLen = buffer[index++];
            fs.SecretKey = Encoding.ASCII.GetString(buffer, index, bLen);
            index += bLen;

            // index is a by-value parameter, so the position reached here is not passed back to
            // the caller.
            return fs;
        }
    }
}
