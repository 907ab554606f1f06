/*
 * Holds an AWS region, a folder key, an update interval, credentials and image play and transition
 * settings, and converts them to and from a length-prefixed ASCII byte record. ToBytes writes a
 * flag byte and, only when enabled, eight fields: Region, FolderKey, UpdateMins, AccessKey,
 * SecretKey, ImagePlayTime, ImageTransitionTime, ImageTransitionType. Numbers are written as
 * decimal text. FromBytes walks the same sequence from a caller-given offset. It yields defaults
 * for a disabled record and null when a checked length overruns the buffer or a number fails to
 * parse. Any change to the field order has to be made in both methods.
 */
using System;
using System.Text;

namespace LibComms
{
    public class AWSFolderSettings
    {
        public bool Enabled { get; set; }
        public string Region { get; set; }
        public string FolderKey { get; set; }
        public int UpdateMins { get; set; }
        public int ImagePlayTime { get; set; }
        public int ImageTransitionTime { get; set; }
        public string ImageTransitionType { get; set; }
        public string AccessKey { get; set; }
        public string SecretKey { get; set; }

        /// <summary>
        /// FromBytes starts from these values and replaces only what it reads, so a disabled record
        /// comes back with exactly these settings.
        /// </summary>
        public AWSFolderSettings()
        {
            this.Enabled = false;
            this.FolderKey = "";
            this.UpdateMins = 10;
            this.ImagePlayTime = 1400;
            this.ImageTransitionTime = 200;
            this.ImageTransitionType = "fade-out-in";
            this.Region = "N/A";
            this.AccessKey = "";
            this.SecretKey = "";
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
            // All three integers become decimal strings, so each takes as many bytes as it has
            // digits, for example 1400 takes four.
            string updateMins = this.UpdateMins.ToString();
            string pt = this.ImagePlayTime.ToString();
            string tt = this.ImageTransitionTime.ToString();
            // There are eight length bytes plus one flag byte. With Enabled set and every other
            // field at its default, the lengths are Region "N/A" 3, FolderKey 0, "10" 2, keys 0,
            // "1400" 4, "200" 3 and "fade-out-in" 11. That sums to 23, and 23 + 9 gives a 32-byte
            // array.
            bytearr = new byte[this.FolderKey.Length + this.Region.Length + updateMins.Length + this.AccessKey.Length + this.SecretKey.Length
                + pt.Length + tt.Length + this.ImageTransitionType.Length + 8 + 1];
            int index = 0;
            // The flag byte goes first so a reader can decide from one byte whether any fields
            // follow.
            bytearr[index++] = (byte)(this.Enabled ? 1 : 0);

            // Region comes first here, as it does in the file variant, while the folder key takes
            // the place of the file key.
            bytearr[index++] = (byte)this.Region.Length;
            Encoding.ASCII.GetBytes(this.Region, 0, this.Region.Length, bytearr, index);
            index += this.Region.Length;

            bytearr[index++] = (byte)this.FolderKey.Length;
            Encoding.ASCII.GetBytes(this.FolderKey, 0, this.FolderKey.Length, bytearr, index);
            index += this.FolderKey.Length;

            bytearr[index++] = (byte)updateMins.Length;
            Encoding.ASCII.GetBytes(updateMins, 0, updateMins.Length, bytearr, index);
            index += updateMins.Length;

            bytearr[index++] = (byte)this.AccessKey.Length;
            Encoding.ASCII.GetBytes(this.AccessKey, 0, this.AccessKey.Length, bytearr, index);
            index += this.AccessKey.Length;

            bytearr[index++] = (byte)this.SecretKey.Length;
            Encoding.ASCII.GetBytes(this.SecretKey, 0, this.SecretKey.Length, bytearr, index);
            index += this.SecretKey.Length;

            // The play and transition values follow the credentials. FromBytes relies on this
            // placement when it parses them after SecretKey.
            bytearr[index++] = (byte)pt.Length;
            Encoding.ASCII.GetBytes(pt, 0, pt.Length, bytearr, index);
            index += pt.Length;
            
            bytearr[index++] = (byte)tt.Length;
            Encoding.ASCII.GetBytes(tt, 0, tt.Length, bytearr, index);
            index += tt.Length;

            // The transition type is the last field, so the record ends exactly at the array's
            // end.
            bytearr[index++] = (byte)this.ImageTransitionType.Length;
            Encoding.ASCII.GetBytes(this.ImageTransitionType, 0, this.ImageTransitionType.Length, bytearr, index);
            index += this.ImageTransitionType.Length;

            return bytearr;
        }

        /// <summary>
        /// Reads the layout ToBytes produces from buffer[index] onward. A flag byte other than 1
        /// returns an all-default object without reading further.
        /// </summary>
        public static AWSFolderSettings FromBytes(byte[] buffer, int index)
        {
            AWSFolderSettings fs = new AWSFolderSettings();
            string s;
            int iv;
            byte bLen;

            fs.Enabled = buffer[index] == 1;
            if (!(fs.Enabled))
            {
                return fs;
            }
            // The offset steps past the flag only after the record is known to be enabled.
            index++;

            bLen = buffer[index++];
            // Each guard compares the announced length with the bytes remaining after the length
            // byte. An overrun gives null and discards the fields already read.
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
            fs.FolderKey = Encoding.ASCII.GetString(buffer, index, bLen);
            index += bLen;

            bLen = buffer[index++];
            if (bLen > (buffer.Length - index))
            {
                return null;
            }
            s = Encoding.ASCII.GetString(buffer, index, bLen);
            // The interval must be numeric text. Otherwise the entire result is null rather than a
            // partly filled object.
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

            // The play time gets both a bounds check and TryParse, so it must be present and
            // numeric for the record to be accepted.
            bLen = buffer[index++];
            if (bLen > (buffer.Length - index))
            {
                return null;
            }
            s = Encoding.ASCII.GetString(buffer, index, bLen);
            if (!(Int32.TryParse(s, out iv)))
            {
                return null;
            }
            fs.ImagePlayTime = iv;
            index += bLen;

            // The transition time is validated in the same way, and a failure again discards the
            // whole object.
            bLen = buffer[index++];
            if (bLen > (buffer.Length - index))
            {
                return null;
            }
            s = Encoding.ASCII.GetString(buffer, index, bLen);
            if (!(Int32.TryParse(s, out iv)))
            {
                return null;
            }
            fs.ImageTransitionTime = iv;
            index += bLen;

            bLen = buffer[index++];
            // The transition type is taken as plain text, so any string, including an empty one,
            // is accepted.
            fs.ImageTransitionType = Encoding.ASCII.GetString(buffer, index, bLen);
            index += bLen;

            // The advanced index stays local, so the caller cannot learn how many bytes this
            // record used.
            return fs;
        }
    }
}
