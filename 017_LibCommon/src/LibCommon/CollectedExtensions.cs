using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace LibCommon
{
    public static class CollectedExtensions
    {
        /// <summary>Reads every setting before a save: Mono saves a setting not read in this run as empty (read back as "" next time).</summary>
        public static void ReadEach(this ApplicationSettingsBase settings)
        {
            foreach (SettingsProperty property in settings.Properties)
            {
                settings[property.Name] = settings[property.Name];
            }
        }

        public static byte[] ReadAllBytes(this Stream stream)
        {
            using (var memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                return memory.ToArray();
            }
        }

        /// <summary>Reverse lookup: the first key whose value is <paramref name="value"/>.</summary>
        public static bool TryGetKey(this IDictionary<string, string> dictionary, string value, out string key)
        {
            foreach (KeyValuePair<string, string> pair in dictionary)
            {
                if (pair.Value == value)
                {
                    key = pair.Key;
                    return true;
                }
            }
            key = null;
            return false;
        }

        /// <summary>A shallow copy of the object: a new object of its type holding the same field values.</summary>
        public static object CloneObject(this object source)
        {
            return typeof(object).GetMethod("MemberwiseClone", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(source, null);
        }

        public static T FromJson<T>(this string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        public static string ToXml(this object obj)
        {
            using (var writer = new StringWriter())
            {
                new XmlSerializer(obj.GetType()).Serialize(writer, obj);
                return writer.ToString();
            }
        }
    }
}
