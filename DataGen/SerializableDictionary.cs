/*
 * A Dictionary that can be written to and read from XML. Each entry becomes a KeyValuePair element
 * holding a Key and a Value element. The Value element carries the value's assembly-qualified
 * runtime type, so values of types derived from TValue round-trip with their own serializer.
 * ReadXml reverses this: it skips entries that lack a Key or a Value, rejects value types that
 * cannot be resolved or are not assignable to TValue, and consumes the wrapper's end tag. WriteXml
 * writes only the entries and leaves the wrapper element to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace DataGen
{
    public class SerializableDictionary<TKey, TValue>
        : Dictionary<TKey, TValue>, IXmlSerializable
    {
        #region Constructor of SerializableDictionary
        /// <summary>
        /// constructor symbols
        /// </summary>
        public SerializableDictionary()
            : base() { }
        /// <summary>
        /// constructor from <see cref="Dictionary{TKey, TValue}"/>
        /// </summary>
        /// <param name="dictionary">base collection</param>
        public SerializableDictionary(Dictionary<TKey, TValue> dictionary)
        {
            // Entries are copied one at a time through Add, and this dictionary uses the default
            // key comparer, not the source dictionary's comparer.
            foreach (KeyValuePair<TKey, TValue> pair in dictionary)
            {
                Add(pair.Key, pair.Value);
            }
        }
        #endregion
        #region IXmlSerializable member
        public XmlSchema GetSchema()
        {
            // Returning null is the usual choice for IXmlSerializable; no schema is provided.
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // Must be read before Read moves off the start element. An empty wrapper such as
            // <Dict/> has no end tag, so the method returns without calling ReadEndElement.
            bool isEmptyElement = reader.IsEmptyElement;
            reader.Read();
            if (isEmptyElement)
            {
                return;
            }
            // One key serializer serves every entry; value serializers are created per entry
            // because each value's type can differ.
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            // The reader may already stand on a KeyValuePair or a Value element, or on whitespace
            // before it; ReadToNextSibling alone would skip an element it stands on.
            while (!XmlNodeType.EndElement.Equals(reader.MoveToContent()))
            {
                // The loop also stops when no further KeyValuePair sibling exists; other sibling
                // elements are passed over.
                if (!reader.IsStartElement("KeyValuePair") && !reader.ReadToNextSibling("KeyValuePair"))
                {
                    break;
                }
                // An entry with no Key element is dropped, and reading continues after its end
                // tag.
                if (!reader.ReadToDescendant("Key"))
                {
                    reader.ReadEndElement(); // read </KeyValuePair> tag
                    continue;
                }
                reader.ReadStartElement(); // read <Key> tag
                // Deserializes the element inside Key, for example <string>abc</string> when TKey
                // is string.
                TKey key = (TKey)keySerializer.Deserialize(reader);
                reader.ReadEndElement(); // read </Key> tag

                // An entry that has a key but no Value element is dropped, and the key already
                // read is discarded.
                if (!reader.IsStartElement("Value") && (reader.NodeType != XmlNodeType.Element || !reader.ReadToNextSibling("Value")))
                {
                    // There exist no value element.
                    reader.ReadEndElement(); // read </KeyValuePair> tag
                    continue;
                }
                // The type attribute must name a type that Type.GetType can resolve and that is
                // assignable to TValue; otherwise an XmlException is thrown.
                Type valueType = Type.GetType(reader.GetAttribute("type"));
                if (valueType == null || !typeof(TValue).IsAssignableFrom(valueType))
                {
                    throw new XmlException("The value type is not compatible with the dictionary value type.");
                }
                XmlSerializer valueSerializer = new XmlSerializer(valueType);
                reader.ReadStartElement(); // read <Value> tag
                TValue value = (TValue)valueSerializer.Deserialize(reader);
                reader.ReadEndElement(); // read </Value> tag

                reader.ReadEndElement(); // read </KeyValuePair> tag

                // Add throws on a key that repeats in the XML or is already in the dictionary.
                Add(key, value);
            }
            // Consuming the wrapper's end tag leaves the reader just after this element, as
            // IXmlSerializable requires.
            reader.ReadEndElement(); // read </SerializableDictionary> tag
        }

        public void WriteXml(XmlWriter writer)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));

            StringBuilder sb = new StringBuilder();

            // Entries are written in the dictionary's enumeration order.
            foreach (TKey key in this.Keys)
            {
                writer.WriteStartElement("KeyValuePair");
                writer.WriteStartElement("Key");
                keySerializer.Serialize(writer, key);
                writer.WriteEndElement();
                writer.WriteStartElement("Value");
                // The runtime type is recorded and used, not TValue. For example, a value whose
                // class derives from TValue is written under that derived class's name, with a
                // serializer for that class.
                string valueTypeAssemblyQualifiedName = base[key].GetType().AssemblyQualifiedName;
                writer.WriteAttributeString("type", valueTypeAssemblyQualifiedName);
                XmlSerializer valueSerializer = new XmlSerializer(base[key].GetType());
                valueSerializer.Serialize(writer, base[key]);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
        }
        #endregion
    }
}
