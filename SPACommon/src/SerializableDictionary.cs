/*
 * A Dictionary that can also go through XmlSerializer. Each entry is written as an item element
 * holding key and value elements, and a separate XmlSerializer for TKey or TValue fills each of
 * these. ReadXml reads the same layout back and uses Add, so a duplicate key in the input throws.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Schema;
using System.Xml;
using System.Xml.Serialization;

namespace SPACommon
{
	[XmlRootAttribute("dictionary")]
	[Serializable]
	public class SerializableDictionary<TKey, TValue>
        : Dictionary<TKey, TValue>, IXmlSerializable
	{
		public SerializableDictionary() { }

		public SerializableDictionary(Dictionary<TKey,TValue> other)
			: base(other) { }

		protected SerializableDictionary(SerializationInfo info, StreamingContext context)
            : base(info, context) { }

		#region IXmlSerializable Members
		public System.Xml.Schema.XmlSchema GetSchema()
		{
			return null;
		}

		public void ReadXml(System.Xml.XmlReader reader)
		{
			XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
			XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

			// An empty wrapper element has no end tag, so one Read past it is enough.
			bool wasEmpty = reader.IsEmptyElement;
			reader.Read();

			if (wasEmpty)
				return;

			// MoveToContent at the end of each pass skips whitespace, so this check sees the next
			// item or the wrapper's end tag.
			while (reader.NodeType != System.Xml.XmlNodeType.EndElement && reader.NodeType != System.Xml.XmlNodeType.None)
			{
				reader.ReadStartElement("item");

				reader.ReadStartElement("key");
				TKey key = (TKey)keySerializer.Deserialize(reader);
				reader.ReadEndElement();

				reader.ReadStartElement("value");
				TValue value = (TValue)valueSerializer.Deserialize(reader);
				reader.ReadEndElement();

				this.Add(key, value);

				reader.ReadEndElement();
				reader.MoveToContent();
			}
			// Consumes the wrapper's end tag so the caller continues after this element.
			if (reader.NodeType != System.Xml.XmlNodeType.None)
			    reader.ReadEndElement();
		}

		public void WriteXml(System.Xml.XmlWriter writer)
		{
			XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
			XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

			// No wrapper element is written here; the caller's serializer supplies it.
			foreach (TKey key in this.Keys)
			{
				writer.WriteStartElement("item");

				writer.WriteStartElement("key");
				keySerializer.Serialize(writer, key);
				writer.WriteEndElement();

				writer.WriteStartElement("value");
				TValue value = this[key];
				valueSerializer.Serialize(writer, value);
				writer.WriteEndElement();

				writer.WriteEndElement();
			}
		}
		#endregion
	}
}
