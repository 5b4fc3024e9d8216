/*
 * A barcode target shape that the Managed Extensibility Framework (MEF) can discover, which pairs
 * a property bag with a renderer that reads the same bag. The constructor creates new
 * BarCodeProperties and a BarCodeRenderer over them. ReadXml replaces both: it reads the
 * properties from the targetPart subtree and builds the renderer from the type name stored in the
 * file, passing it the new bag. WriteXml produces the element that ReadXml expects. The shape
 * reports itself as series-variable and nestable, and it returns no sequence or sequence editor.
 */
using System;
using PdfSharp.Drawing;
using IxsaVio.TargetMill.Core;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.ComponentModel.Composition;
using BarCodeRendering;
using d5C7MyjF2QHZ6KaZm3;
namespace IxsaVio.TargetMill.TargetShapes
{
    [Export(typeof(ITargetShape))]
    public class BarCodeTargetShape : ITargetShape, IXmlSerializable
    {
        private TargetProperties properties = null;
        private ITargetRenderer renderer = null;

        public bool SeriesVariable { get { return true; } }

        public bool CanBeNested
        {
            get { return true; }
        }

        public Type SequenceType
        {
            get { return null; }
        }

        public TargetProperties Properties
        {
            get { return properties; }
            private set { properties = value; }
        }

        public ITargetRenderer TargetShapeRenderer
        {
            get { return renderer; }
            private set { renderer = value; }
        }

        /// <summary>
        /// The renderer receives this same Properties instance, so values changed on that object
        /// are seen when rendering.
        /// </summary>
        public BarCodeTargetShape()
        {
            Properties = new BarCodeProperties();
            TargetShapeRenderer = new BarCodeRenderer(Properties);
        }

        public TargetSequence GetSequence(TargetSeries parent)
        {
            return null;
        }

        public TargetSequenceEditor  GetSequenceEditor(TargetSequence sequence)
        {
            return null;
        }

        public bool TargetSeriesIsValid(TargetSeries series)
        {
            return true;
        }

        /// <summary>
        /// Each call creates a new editor bound to the current Properties, which after ReadXml is
        /// the bag that was loaded.
        /// </summary>
        public TargetPropertiesEditor GetPropertiesEditor()
        {
            return new BarCodePropertiesEditor(Properties);
        }

        public override string ToString()
        {
            return "BarCode";
        }

        #region Code Stuff
        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // ReadToFollowing moves forward to the next targetPart element. A missing element, or
            // one whose part attribute is not "barCode", throws.
            if (reader.ReadToFollowing("targetPart"))
            {
                if (reader.GetAttribute("part") != "barCode")
                {
                    throw new Exception("barCode expected");
                }
            }
            else
            {
                throw new Exception("barCode element could not be found.");
            }

            // The renderer type name comes from the file, so it must be assembly-qualified to
            // resolve outside this assembly. It is read while the reader still stands on targetPart.
            Type rendererType = Type.GetType(reader.GetAttribute("renderer"));

            // ReSharper disable once AssignNullToNotNullAttribute
            TargetProperties cp = new BarCodeProperties(reader.GetAttribute("renderer"), reader.ReadSubtree());
            // The properties are replaced before the renderer type is checked. If that check
            // fails, the shape keeps the new bag while the old renderer still reads the previous
            // one.
            Properties = cp;

            // The named type must resolve, be concrete and implement ITargetRenderer.
            if (rendererType == null || rendererType.IsAbstract || !typeof(ITargetRenderer).IsAssignableFrom(rendererType))
            {
                throw new Exception("renderer is not a target renderer type.");
            }

            // Activator needs a public constructor that accepts the properties bag, as
            // BarCodeRenderer has. Otherwise it throws.
            ITargetRenderer r = (ITargetRenderer)Activator.CreateInstance(rendererType, cp);
            TargetShapeRenderer = r;
        }

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("targetPart");
            writer.WriteStartAttribute("part");
            writer.WriteValue("barCode");
            writer.WriteEndAttribute();

            // The assembly-qualified name lets Type.GetType in ReadXml resolve the renderer again.
            writer.WriteStartAttribute("renderer");
            // ReSharper disable once AssignNullToNotNullAttribute
            writer.WriteValue(this.TargetShapeRenderer.GetType().AssemblyQualifiedName);
            writer.WriteEndAttribute();

            // Both attributes must be written before this call, because attributes cannot be added
            // to targetPart once child content has been written.
            this.Properties.WriteXml(writer);

            writer.WriteEndElement();
        }
        #endregion
    }
}
