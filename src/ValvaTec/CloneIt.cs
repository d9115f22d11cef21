using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace ValvaTec
{
    /// <summary>
    /// can instantiate in the fillform code...
    /// </summary>
    public class CloneIt<T>
    {
        /// <summary>
        /// Can't clone full data structures that I need, so use binary serialization to clone
        /// </summary>
        public T Clone(T obj)
        {
            // The object graph must be marked Serializable, or BinaryFormatter throws during
            // Serialize.
            T ret;
            try
            {
                BinaryFormatter bf = new BinaryFormatter();

                MemoryStream stream = new MemoryStream();

                bf.Serialize(stream, obj);

                stream.Flush();
                // Rewinds the stream so Deserialize reads from the start of what was written.
                stream.Position = 0;

                ret = (T)bf.Deserialize(stream);
            }
            catch (Exception ex)
            {
                // Rethrowing this way resets the stack trace to this method.
                throw ex;
            }

            return ret;
        }
    }
}
