using System.IO;
using System.Xml.Serialization;

namespace RALLEFEN.XmlModel.Tests
{
    /// <summary>
    /// Writes and reads messages with XmlSerializer, the way callers do.
    /// </summary>
    internal static class Xml
    {
        public static string Write<T>(T message)
        {
            var writer = new StringWriter();
            new XmlSerializer(typeof(T)).Serialize(writer, message);
            return writer.ToString();
        }

        public static T Read<T>(string xml)
        {
            return (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));
        }
    }
}
