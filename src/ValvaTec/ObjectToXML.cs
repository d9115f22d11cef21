using System.IO;
using System.Xml.Serialization;

namespace ValvaTec
{
    /// <summary>
    /// XML text of objects.
    /// </summary>
    public static class ObjectToXML
    {
        /// <summary>
        /// The object as XML, written by an XmlSerializer for its type.
        /// </summary>
        public static string ToXml(object obj)
        {
            XmlSerializer serializer = new XmlSerializer(obj.GetType());
            using (StringWriter writer = new StringWriter())
            {
                serializer.Serialize(writer, obj);
                return writer.ToString();
            }
        }
    }
}
