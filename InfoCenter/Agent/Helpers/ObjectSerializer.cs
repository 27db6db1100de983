/*
 * Converts objects to and from UTF-8 XML strings with XmlSerializer, typed by the object's runtime
 * type when writing and by T when reading; both directions swallow every exception and return an
 * empty string or default(T).
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace InfoCenter.Agent.Helpers
{
    public static class ObjectSerializer
    {
        public static string ObjToXmlStr(object obj)
        {
            if (obj == null) return String.Empty;

            // The runtime type sets the root, so a List of Process gets an ArrayOfProcess root and
            // must be read back as that list type.
            var serializer = new XmlSerializer(obj.GetType());
            using (var memoryStream = new MemoryStream())
            {
                try
                {
                    // UTF8Encoding(false) writes no byte order mark, so no mark character leads
                    // the returned string.
                    using (var xmlWriter = new XmlTextWriter(memoryStream, new UTF8Encoding(false)))
                    {
                        serializer.Serialize(xmlWriter, obj);
                        return Encoding.UTF8.GetString(memoryStream.ToArray());
                    }
                }
                catch 
                {
                    return String.Empty;
                }
            }
        }

        public static T XmlStrToObj<T>(string xmlStr)
        {
            // For reference types default(T) is null; for int it is 0.
            if (String.IsNullOrEmpty(xmlStr)) return default(T);

            try
            {
                var serializer = new XmlSerializer(typeof(T));
                using (var memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(xmlStr)))
                {
                    // Any DOCTYPE in the input raises an exception, which the catch below turns
                    // into default(T).
                    var readerSettings = new XmlReaderSettings
                    {
                        DtdProcessing = DtdProcessing.Prohibit,
                        XmlResolver = null
                    };
                    using (var xmlReader = XmlReader.Create(memoryStream, readerSettings))
                    {
                        return (T)serializer.Deserialize(xmlReader);
                    }
                }
            }
            catch 
            {
                return default(T);
            }
        }
    }
}
