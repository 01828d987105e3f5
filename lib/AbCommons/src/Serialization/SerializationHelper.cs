using System;
using System.IO;
using System.Xml.Serialization;

namespace AbCommons.Serialization
{
    /// <summary>XML serialization of an object to and from a file.</summary>
    public static class SerializationHelper
    {
        public static bool Serialize(object o, string fileName)
        {
            using (FileStream stream = new FileStream(fileName, FileMode.Create))
            {
                new XmlSerializer(o.GetType()).Serialize(stream, o);
            }
            return true;
        }

        /// <summary>Returns null when the file is missing or unreadable (callers test for null).</summary>
        public static object Deserialize(Type type, string fileName)
        {
            try
            {
                using (FileStream stream = File.OpenRead(fileName))
                {
                    return StreamBasedSerializationHelper.Deserialize(type, stream);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
