using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace LibCommon
{
    public static class CollectedExtensions
    {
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
