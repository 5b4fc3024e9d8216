// Example: does the TargetMill host's part. It finds the BarCode plug-in through MEF, places its
// shape on a page, opens its editor, renders it into a PDF, saves it as XML and loads it back.
using System;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using IxsaVio.TargetMill.Core;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using PdfSharp.Snippets.Font;

namespace Example
{
    static class Program
    {
        // The page the shape is drawn on: converts a size from the page's units to points.
        class Document : IDocument
        {
            public double ConvertToUnits(double value, PageUnits units)
            {
                return new XUnit(value, (XGraphicsUnit)units).Point;
            }
        }

        [STAThread]
        static void Main(string[] args)
        {
            string outDir = args.Length > 0 ? args[0] : ".";
            var catalog = new AssemblyCatalog(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BarCode.dll"));
            ITargetShape shape = new CompositionContainer(catalog).GetExportedValue<ITargetShape>();

            // What the host sets when it places a shape on a page.
            shape.Properties["X"] = 72.0;
            shape.Properties["Y"] = 72.0;
            shape.Properties["LineColor"] = 0xFF000000u;
            shape.Properties["BarCodeSize"] = 15.0;
            shape.Properties["PageUnits"] = PageUnits.Millimeters;
            GlobalFontSettings.FontResolver = new FailsafeFontResolver();

            Console.WriteLine("Editor closed with OK: " + shape.GetPropertiesEditor().ShowEditor(null));

            var pdf = new PdfDocument();
            using (XGraphics g = XGraphics.FromPdfPage(pdf.AddPage()))
            {
                shape.TargetShapeRenderer.RenderToGraphics(new Document(), g, 0);
            }
            string pdfPath = Path.Combine(outDir, "barcode.pdf");
            pdf.Save(pdfPath);

            string xmlPath = Path.Combine(outDir, "barcode.xml");
            using (XmlWriter writer = XmlWriter.Create(xmlPath, new XmlWriterSettings { Indent = true }))
            {
                ((IXmlSerializable)shape).WriteXml(writer);
            }
            var loaded = (ITargetShape)Activator.CreateInstance(shape.GetType());
            using (XmlReader reader = XmlReader.Create(xmlPath))
            {
                ((IXmlSerializable)loaded).ReadXml(reader);
            }
            Console.WriteLine("Wrote {0} and {1}", pdfPath, xmlPath);
            Console.WriteLine("Loaded {0}: type {1}, renderer {2}, equal to the saved one: {3}", loaded,
                loaded.Properties["BarCodeType"], loaded.TargetShapeRenderer.GetType().Name, loaded.Properties.Equals(shape.Properties));
        }
    }
}
