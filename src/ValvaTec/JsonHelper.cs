using System;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;

namespace ValvaTec
{
    /// <summary>
    /// JSON text of data contract objects.
    /// </summary>
    public static class JsonHelper
    {
        /// <summary>
        /// The object as JSON, written by a DataContractJsonSerializer for the given type.
        /// </summary>
        public static string ToJSON(object obj, Type type)
        {
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(type);
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.WriteObject(stream, obj);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }
    }
}
