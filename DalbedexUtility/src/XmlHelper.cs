using System;
using System.IO;
using System.Xml.Serialization;

namespace DalbedexUtility
{
    /// <summary>
    /// XML files of the settings classes (SytaRo's NormalConfig, RecordConfig).
    /// </summary>
    public static class XmlHelper
    {
        /// <summary>
        /// Reads an object from an XML file; null when the file is missing or can't be read.
        /// </summary>
        public static T Deserialize<T>(string path) where T : class
        {
            try
            {
                if (!File.Exists(path)) return null;
                using (var stream = File.OpenRead(path))
                {
                    return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Writes an object to an XML file, replacing it.
        /// </summary>
        public static void SerializeXml<T>(T obj, string path)
        {
            using (var stream = File.Create(path))
            {
                new XmlSerializer(typeof(T)).Serialize(stream, obj);
            }
        }
    }
}
