/*
 * Turns an object of type T into XML text and back with XmlSerializer, either in memory or through
 * a file, and separately writes and reads binary files with BinaryFormatter. Write and Read wrap
 * Serialize and DeSerialize with file handling. BinaryDeserialize installs a nested binder that
 * admits only T and the types reachable through its serialized fields, so any other type named in
 * the file makes deserialization throw.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace SOLSANEX.FileIO
{
    [System.Serializable]
    public class Serializer<T>
    {
        public static Serializer<T> SerializerFactory()
        {
            return new Serializer<T>();
        }

        /// <summary>
        /// Deletes any existing file first, then writes the XML and also returns it to the caller.
        /// </summary>
        public string Write(T obj, string path)
        {
            string data = Serialize(obj);

            if (File.Exists(path))
            {
                File.Delete(path);
            }
            
            StreamWriter writer = null;
            try
            {
                writer = new StreamWriter(path);
                writer.Write(data);
                writer.Flush();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (writer != null) writer.Close();
            }

            return data;
        }

        public string Serialize(T obj)
        {
            string serializedString = null;
            try
            {
                // Uses the runtime type of obj, so a null obj throws NullReferenceException here.
                // DeSerialize uses typeof(T) instead.
                Type objType = obj.GetType();
                XmlSerializer ser = new XmlSerializer(objType);
                Stream stm = new MemoryStream();

                StreamWriter sw = new StreamWriter(stm);

                ser.Serialize(sw, obj);

                // Rewinds the memory stream so the reader starts at the first byte the serializer
                // wrote.
                stm.Seek(0, SeekOrigin.Begin);
                StreamReader sr = new StreamReader(stm);
                serializedString = sr.ReadToEnd();
                sr.Close();
                stm.Close();
            }
            finally
            {
            }
            return serializedString;
        }

        public T Read(string path)
        {
            T obj;
            obj = default(T);
            string data = string.Empty;

            // A missing file is not an error: the caller gets default(T), which is null for
            // reference types.
            if (!File.Exists(path))
            {
                return obj;
            }

            StreamReader sr = null;
            try
            {
                sr = new StreamReader(path);
                data = sr.ReadToEnd();
                obj = DeSerialize(data);
            }
            finally
            {
                sr.Close();
            }

            return obj;
        }

        public void BinarySerialize(T obj, string fileName)
        {
            // FileMode.Create overwrites an existing file.
            using (FileStream fs = new FileStream(fileName, FileMode.Create))
            {
                BinaryFormatter bf = new BinaryFormatter();

                bf.Serialize(fs, obj);
            }
        }

        public static T BinaryDeserialize(string fileName)
        {
            using (FileStream fs = new FileStream(fileName, FileMode.Open))
            {
                BinaryFormatter bf = new BinaryFormatter();
                // Only the types that T itself is made of may be created from the file.
                bf.Binder = new FieldTypesBinder();

                return (T)bf.Deserialize(fs);
            }
        }

        /// <summary>
        /// Binds only T and the types its serialized fields hold (with their element and generic
        /// argument types, and so on down), so a binary file cannot name any other type.
        /// </summary>
        private sealed class FieldTypesBinder : SerializationBinder
        {
            /// <summary>
            /// Keyed by Type.FullName. The key also lets Add stop on a type it has already seen, so
            /// self-referencing types do not recurse forever.
            /// </summary>
            private readonly Dictionary<string, Type> _types = new Dictionary<string, Type>();

            public FieldTypesBinder()
            {
                Add(typeof(T));
            }

            private void Add(Type type)
            {
                // Generic parameters such as an open T have no FullName and are skipped.
                if (type.FullName == null || _types.ContainsKey(type.FullName))
                    return;
                _types.Add(type.FullName, type);
                if (type.HasElementType)
                    Add(type.GetElementType());
                foreach (Type argument in type.GetGenericArguments())
                    Add(argument);
                // Walks the base-type chain with DeclaredOnly, so each base's private fields are
                // included exactly once. For a T with a field string[] Names this adds String[]
                // and, through its element type, String. A field declared as object or as an
                // interface admits only that declared type, so a concrete type stored in it is
                // refused.
                for (Type declaring = type; declaring != null; declaring = declaring.BaseType)
                {
                    foreach (FieldInfo field in declaring.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (!field.IsNotSerialized)
                            Add(field.FieldType);
                    }
                }
            }

            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type;
                // Only the type name is looked up; the assembly name is ignored.
                if (!_types.TryGetValue(typeName, out type))
                    throw new SerializationException(string.Format("The type {0} is not part of {1}.", typeName, typeof(T).FullName));
                return type;
            }
        }

        public T DeSerialize(string xml)
        {
            T obj;
            obj = default(T);
            StreamWriter sw = null;
            Stream stm = null;
            StreamReader sr = null;
            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(T));
                stm = new MemoryStream();
                sw = new StreamWriter(stm);

                // Flush pushes the buffered text into the stream before it is rewound and read.
                sw.Write(xml);
                sw.Flush();

                stm.Seek(0, SeekOrigin.Begin);
                sr = new StreamReader(stm);

                obj = (T)ser.Deserialize(sr);
            }
            finally
            {
                sr.Close();
                stm.Close();
            }
            return obj;
        }
    }
}
