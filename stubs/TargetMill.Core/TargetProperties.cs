// Stand-in for the TargetMill host: a shape's bag of named values, saved into the target file.
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace IxsaVio.TargetMill.Core
{
    public class TargetProperties : IXmlSerializable
    {
        private readonly Dictionary<string, object> values;

        public TargetProperties()
        {
            values = new Dictionary<string, object>();
        }

        protected TargetProperties(TargetProperties source)
        {
            values = new Dictionary<string, object>(source.values);
        }

        /// <summary>
        /// Reads a part's properties: the reader stands on the part's element, whose first child
        /// element is what the properties' WriteXml wrote.
        /// </summary>
        public TargetProperties(string renderer, XmlReader reader) : this()
        {
            reader.MoveToContent();
            reader.Read();
            if (reader.MoveToContent() == XmlNodeType.Element)
            {
                ReadXml(reader);
            }
        }

        public object this[string name]
        {
            get { object value; return values.TryGetValue(name, out value) ? value : null; }
            set { values[name] = value; }
        }

        public virtual bool TargetSeriesIsValid(TargetSeries target)
        {
            return true;
        }

        public virtual bool Equals(TargetProperties other)
        {
            return ReferenceEquals(this, other);
        }

        public virtual TargetProperties Clone()
        {
            return new TargetProperties(this);
        }

        public virtual XmlSchema GetSchema()
        {
            return null;
        }

        public virtual void ReadXml(XmlReader reader)
        {
        }

        public virtual void WriteXml(XmlWriter writer)
        {
        }
    }
}
