/*
 * Thin XmlSerializer wrappers. SerializerToFile creates or overwrites the file with the object's
 * public fields and properties, and DisSerializerFromFile reads one back. A missing file or bad
 * XML throws to the caller.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace ToolKit
{
    /// <summary>
    /// XML序列化
    /// </summary>
    public static class MySerializer
    {
        public static void SerializerToFile<T>(T obj, string fileName)
        {
            XmlSerializer xs = new XmlSerializer(typeof(T));
            using (StreamWriter sw = new StreamWriter(fileName))
            {
                xs.Serialize(sw, obj);
            }
        }

        public static T DisSerializerFromFile<T>(string fileName)
        {
            XmlSerializer xs = new XmlSerializer(typeof(T));
            using (StreamReader sr = new StreamReader(fileName))
            {
                return (T)xs.Deserialize(sr);
            }
        }
    }
}
