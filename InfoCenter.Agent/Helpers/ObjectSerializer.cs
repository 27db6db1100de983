/*
 * Converts objects to and from XML strings with XmlSerializer, using the runtime type when writing
 * and the type argument when reading. Both directions swallow errors: writing yields an empty
 * string and reading yields default(T). Callers therefore cannot tell a failure from empty input.
 */
using System.IO;
using System.Text;
using System.Xml.Serialization;
using System.Xml;

namespace InfoCenter.Agent.Helpers
{
    public static class ObjectSerializer
    {
        #region Serialization

        public static string ObjToXmlStr(object obj)
        {
			// A null object gives an empty string rather than an exception, and callers such as
			// Listener then compress that empty text.
			if (obj==null)
				return string.Empty;
            XmlSerializer xmlSerializer = new XmlSerializer(obj.GetType());
            MemoryStream memoryStream = new MemoryStream();
            string xmlString;
            try
            {
                //Create a new XmlTextWriter, convert to UTF8 without a byte order mark
                XmlTextWriter xml = new XmlTextWriter(memoryStream, new UTF8Encoding(false));
                xmlSerializer.Serialize(xml, obj);
                // The encoder writes no byte order mark, so the decoded string has no leading
                // U+FEFF character.
                xmlString = Encoding.UTF8.GetString(memoryStream.ToArray());
            }
            //If fails, return an empty string.
            catch
            {
                xmlString = string.Empty;
            }

            return xmlString;
        }

        #endregion Serialization

        #region Deserialization

        public static T XmlStrToObj<T>(string xmlStr)
        {
            if (string.IsNullOrEmpty(xmlStr))
                return default(T);
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
                MemoryStream memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(xmlStr));
                return (T)xmlSerializer.Deserialize(memoryStream);
            }
            //On Error
            catch
            {
                return default(T);
            }
        }

        #endregion Deserialization
    }
}
