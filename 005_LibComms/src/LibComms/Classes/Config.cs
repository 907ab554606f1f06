/*
 * Parses device settings sent as bytes. BasicSettings.FromBytes reads two length-prefixed ASCII
 * strings and two volume bytes, and returns null instead of throwing when the data is short or
 * malformed. ConfigWiFi is read from UTF-8 JSON that follows a two-byte prefix, and is written out
 * as XML.
 */
using System;
using System.Text;
using System.Net.NetworkInformation;
using LibCommon;

namespace LibComms
{
    public class BasicSettings
    {
        public string ApkVers { get; set; }
        public string AndroidId { get; set; }
        public byte GlobalVolume { get; set; }
        public byte BackgroundVolume { get; set; }

        /// <summary>
        /// These defaults apply only when the object is constructed directly; FromBytes either
        /// fills every field or returns null.
        /// </summary>
        public BasicSettings()
        {
            // Hardware Data
            ApkVers = null;
            AndroidId = null;

            GlobalVolume = 50;
            BackgroundVolume = 50;
        }

        public static BasicSettings FromBytes(byte[] data, int index)
        {
            BasicSettings dbs = new BasicSettings();

            // The check is on total length, not on index; any read past the end throws and is
            // caught below, which yields null.
            if (data.Length > 2)
            {
                try
                {
                    // Layout from index i: a length byte at i, one skipped byte at i+1, then
                    // ApkVers, GlobalVolume, BackgroundVolume, the AndroidId length byte, and
                    // AndroidId directly after it with no skipped byte. Example: with i = 0 and a
                    // 3-character version, the volumes sit at 5 and 6, the id length at 7, and the
                    // id starts at 8.
                    int lenApkVers = data[index++];
                    dbs.ApkVers = System.Text.Encoding.ASCII.GetString(data, ++index, lenApkVers);
                    index += lenApkVers;

                    dbs.GlobalVolume = data[index++];
                    dbs.BackgroundVolume = data[index++];

                    int lenAndroidId = data[index++];
                    dbs.AndroidId = Encoding.ASCII.GetString(data, index++, lenAndroidId);
                }
                catch (Exception)
                {
                    return null;
                }
                return dbs;
            }
            else
                return null;
        }
    }

    public class ConfigWiFi
    {
        public Boolean Enabled { get; set; }
        public String Security { get; set; }
        public String SSID { get; set; }
        public String Password { get; set; }

        public ConfigWiFi()
        {
            Enabled = false;
            Security = "";
            SSID = "";
            Password = "";
        }

        public ConfigWiFi(Boolean enabled, String security, String ssid, String password)
        {
            Enabled = enabled;
            Security = security;
            SSID = ssid;
            Password = password;
        }

        public static ConfigWiFi DeserializeFromJson(byte[] data, int index)
        {
            // Decodes from byte 2 to the end as UTF-8 whatever index holds; the first two bytes
            // are not part of the JSON.
            return Encoding.UTF8.GetString(data, 2, data.Length - 2).FromJson<ConfigWiFi>();
        }

        private string SerializeToString()
        {
            return this.ToXml();
        }
    }
}
