using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace DalbedexUtility
{
    /// <summary>
    /// Binary files of the [Serializable] settings classes (SytaRo's UserRightConfig, UserLoginInfoConfig).
    /// </summary>
    public static class SerializableClass
    {
        /// <summary>
        /// Reads an object from a binary file; null when the file is missing or can't be read.
        /// </summary>
        public static T Load<T>(string path) where T : class
        {
            try
            {
                if (!File.Exists(path)) return null;
                using (var stream = File.OpenRead(path))
                {
                    return new BinaryFormatter().Deserialize(stream) as T;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Writes an object to a binary file, replacing it.
        /// </summary>
        public static void Save<T>(T obj, string path)
        {
            using (var stream = File.Create(path))
            {
                new BinaryFormatter().Serialize(stream, obj);
            }
        }
    }
}
