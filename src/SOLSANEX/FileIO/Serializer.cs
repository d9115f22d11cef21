using System;
using System.Xml.Serialization;
using System.IO;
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
                Type objType = obj.GetType();
                XmlSerializer ser = new XmlSerializer(objType);
                Stream stm = new MemoryStream();

                StreamWriter sw = new StreamWriter(stm);

                ser.Serialize(sw, obj);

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
            FileStream fs = new FileStream(fileName, FileMode.Create);
            BinaryFormatter bf = new BinaryFormatter();

            bf.Serialize(fs, obj);

            fs.Close();
        }

        public static T BinaryDeserialize(string fileName)
        {
            FileStream fs = new FileStream(fileName, FileMode.Open);
            BinaryFormatter bf = new BinaryFormatter();

            T obj = (T)bf.Deserialize(fs);
            fs.Close();

            return obj;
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
