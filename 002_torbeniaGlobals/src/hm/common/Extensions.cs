using System.Globalization;
using System.IO;
using System.Xml;

namespace hm.common
{
    public static class Extensions
    {
        /// <summary>
        /// Loads the document from raw bytes; the XML reader detects the encoding (BOM or
        /// declaration).
        /// </summary>
        public static void LoadBytearray(this XmlDocument doc, byte[] bytes)
        {
            using (var ms = new MemoryStream(bytes))
            {
                doc.Load(ms);
            }
        }

        public static string ToJSONString(this object value)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(value);
        }

        /// <summary>
        /// Upper case by the invariant culture, so 'i' becomes 'I' (not the Turkish dotted 'İ').
        /// </summary>
        public static string ToUpperNOTurkish(this string value)
        {
            return value.ToUpper(CultureInfo.InvariantCulture);
        }
    }
}
