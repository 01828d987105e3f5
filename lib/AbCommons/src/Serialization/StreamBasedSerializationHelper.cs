using System;
using System.IO;
using System.Xml.Serialization;

namespace AbCommons.Serialization
{
    /// <summary>XML deserialization from a stream; throws when the stream can't be read as the type.</summary>
    public static class StreamBasedSerializationHelper
    {
        public static object Deserialize(Type type, Stream stream)
        {
            return new XmlSerializer(type).Deserialize(stream);
        }
    }
}
