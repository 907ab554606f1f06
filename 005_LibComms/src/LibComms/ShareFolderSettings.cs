/*
 * Holds the settings for a network share (server, share, media folder, user credentials, update
 * interval and image play and transition values) and converts them to and from a length-prefixed
 * ASCII byte record. ToBytes writes a flag byte and, only when enabled, nine fields in a fixed
 * order, with numbers written as decimal text. FromBytes reads them back in that order from a
 * caller-given offset. It returns defaults for a disabled record and null when a checked length
 * overruns the buffer or a number fails to parse. Field order and encoding must stay identical in
 * both methods.
 */
using System;
using System.Text;

namespace LibComms
{
    public class ShareFolderSettings
    {
        public bool Enabled{ get; set; }
        public string ServerNameIp { get; set; }
        public string ShareName { get; set; }
        public string MediaFolderName { get; set; }
        public string UserName { get; set; }
        public string UserPassword { get; set; }
        public int UpdateMins { get; set; }
        public int ImagePlayTime { get; set; }
        public int ImageTransitionTime { get; set; }
        public string ImageTransitionType { get; set; }

        /// <summary>
        /// FromBytes begins with these values, so a disabled record round-trips to exactly this
        /// state, including ServerNameIp "N/A".
        /// </summary>
        public ShareFolderSettings() 
        {
            this.Enabled = false;
            this.ServerNameIp = "N/A";
            this.ShareName = "";
            this.MediaFolderName = "";
            this.UserName = "";
            this.UserPassword = "";
            this.UpdateMins = 10;
            this.ImagePlayTime = 1400;
            this.ImageTransitionTime = 200;
            this.ImageTransitionType = "fade-out-in";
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
            // The three integers are written as decimal text, so their byte length depends on
            // their digit count.
            string updateMins = this.UpdateMins.ToString();
            string pt = this.ImagePlayTime.ToString();
            string tt = this.ImageTransitionTime.ToString();
            // Nine length bytes plus one flag byte come on top of the characters. For example,
            // ServerNameIp "fileserver" (10), ShareName "media" (5), MediaFolderName "screens" (7)
            // and all other fields at their defaults (2 + 0 + 0 + 4 + 3 + 11) give 42 + 10 = 52
            // bytes.
            bytearr = new byte[this.ServerNameIp.Length + this.ShareName.Length + this.MediaFolderName.Length + updateMins.Length + this.UserName.Length + this.UserPassword.Length
                + pt.Length + tt.Length + this.ImageTransitionType.Length + 9 + 1];
            int index = 0;
            // Always 1 at this point, because the disabled path returned above.
            bytearr[index++] = (byte)(this.Enabled ? 1 : 0);

            // Each field is its length byte followed by its ASCII bytes. index advances past both
            // so fields pack with no gaps.
            bytearr[index++] = (byte)this.ServerNameIp.Length;
            Encoding.ASCII.GetBytes(this.ServerNameIp, 0, this.ServerNameIp.Length, bytearr, index);
            index += this.ServerNameIp.Length;

            bytearr[index++] = (byte)this.ShareName.Length;
            Encoding.ASCII.GetBytes(this.ShareName, 0, this.ShareName.Length, bytearr, index);
            index += this.ShareName.Length;

            bytearr[index++] = (byte)this.MediaFolderName.Length;
            Encoding.ASCII.GetBytes(this.MediaFolderName, 0, this.MediaFolderName.Length, bytearr, index);
            index += this.MediaFolderName.Length;

            // The update interval sits between the folder name and the user name. The reader
            // expects it in exactly this slot.
            bytearr[index++] = (byte)updateMins.Length;
            Encoding.ASCII.GetBytes(updateMins, 0, updateMins.Length, bytearr, index);
            index += updateMins.Length;

            bytearr[index++] = (byte)this.UserName.Length;
            Encoding.ASCII.GetBytes(this.UserName, 0, this.UserName.Length, bytearr, index);
            index += this.UserName.Length;

            // The password is stored as plain ASCII text like every other field.
            bytearr[index++] = (byte)this.UserPassword.Length;
            Encoding.ASCII.GetBytes(this.UserPassword, 0, this.UserPassword.Length, bytearr, index);
            index += this.UserPassword.Length;

            // The image play and transition values follow the credentials. Both are parsed as
            // integers on the way back in.
            bytearr[index++] = (byte)pt.Length;
            Encoding.ASCII.GetBytes(pt, 0, pt.Length, bytearr, index);
            index += pt.Length;

            bytearr[index++] = (byte)tt.Length;
            Encoding.ASCII.GetBytes(tt, 0, tt.Length, bytearr, index);
            index += tt.Length;

            // The transition type is the final field and fills the array to its last byte.
            bytearr[index++] = (byte)this.ImageTransitionType.Length;
            Encoding.ASCII.GetBytes(this.ImageTransitionType, 0, this.ImageTransitionType.Length, bytearr, index);
            index += this.ImageTransitionType.Length;

            return bytearr;
        }

        /// <summary>
        /// Reads from buffer[index] the layout that ToBytes writes. Every numeric field must parse,
        /// and every checked length must fit, for a non-null result.
        /// </summary>
        public static ShareFolderSettings FromBytes(byte[] buffer, int index)
        {
            string s;
            int iv;
            byte bLen;

            ShareFolderSettings fs = new ShareFolderSettings();

            // Any first byte other than 1 yields a default, disabled object and stops reading.
            fs.Enabled = buffer[index] == 1;
            if (!(fs.Enabled))
            {
                return fs;
            }
            // The offset advances past the flag only for an enabled record.
            index++;

            bLen = buffer[index++];
            // The check compares the announced length with the bytes left after the length byte.
            // For example, 4 bytes left and bLen 6 return null.
            if (bLen > (buffer.Length - index))
            {
                return null;
            }
            fs.ServerNameIp = Encoding.ASCII.GetString(buffer, index, bLen);
            index += bLen;

            bLen = buffer[index++];
            if (bLen > (buffer.Length - index))
            {
                return null;
            }
            fs.ShareName = Encoding.ASCII.GetString(buffer, index, bLen);
            index += bLen;

            bLen = buffer[index++];
            if (bLen > (buffer.Length - index))
            {
                return null;
            }
            fs.MediaFolderName = Encoding.ASCII.GetString(buffer, index, bLen);
            index += bLen;

            bLen = buffer[index++];
            if (bLen > (buffer.Length - index))
            {
                return null;
            }
            s = Encoding.ASCII.GetString(buffer, index, bLen);
            // An empty or non-numeric interval makes the whole result null, discarding the fields
            // already read.
            if (!(Int32.TryParse(s, out iv)))
            {
                return null;
            }
            fs.UpdateMins = iv;
            index += bLen;

            bLen = buffer[index++];
            if (bLen > (buffer.Length - index))
            {
                return null;
            }
            fs.UserName = Encoding.ASCII.GetString(buffer, index, bLen);
            index += bLen;

            // The password length is checked like the other credential fields before it is
            // decoded.
            bLen = buffer[index++];
            if (bLen > (buffer.Length - index))
            {
                return null;
            }
            fs.UserPassword = Encoding.ASCII.GetString(buffer, index, bLen);
            index += bLen;

            bLen = buffer[index++];
            if (bLen > (buffer.Length - index))
            {
                return null;
            }
            s = Encoding.ASCII.GetString(buffer, index, bLen);
            // The play time must parse as well, so a record cut short before this point or
            // carrying bad text is rejected.
            if (!(Int32.TryParse(s, out iv)))
            {
                return null;
            }
            fs.ImagePlayTime = iv;
            index += bLen;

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
            // The transition type is accepted as any text, including an empty string.
            fs.ImageTransitionType  = Encoding.ASCII.GetString(buffer, index, bLen);
            index += bLen;

            // The final offset stays in the local index and is not returned to the caller.
            return fs;
        }
    }
}
