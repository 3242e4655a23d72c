using System.IO;
using System.Xml.Serialization;

namespace WelbeVel.Serialize
{
	public static class SerializeToString
	{
		public static string XmlSerializeToString<T>(T value)
		{
			using (StringWriter writer = new StringWriter())
			{
				new XmlSerializer(typeof(T)).Serialize(writer, value);
				return writer.ToString();
			}
		}

		/// <summary>
		/// An empty string gives the default, null for a class.
		/// </summary>
		public static T XmlDeserializeFromString<T>(string data)
		{
			if (string.IsNullOrEmpty(data))
			{
				return default(T);
			}
			using (StringReader reader = new StringReader(data))
			{
				return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
			}
		}
	}
}
