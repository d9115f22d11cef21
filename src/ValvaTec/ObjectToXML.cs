using SOLSANEX.FileIO;

namespace ValvaTec
{
    /// <summary>
    /// XML text of objects.
    /// </summary>
    public static class ObjectToXML
    {
        /// <summary>
        /// The object as XML, written by the project's serializer for its type.
        /// </summary>
        public static string ToXml(object obj)
        {
            return new Serializer<object>().Serialize(obj);
        }
    }
}
