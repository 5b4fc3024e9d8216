using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using BarCodeSequenceEditing;
using IxsaVio.TargetMill.Core;
using IxsaVio.TargetMill.TargetShapes;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using PdfSharp.Snippets.Font;

namespace BarCode.Tests
{
    // Plays the host's part for the tests, as the example does.
    static class Host
    {
        static Host()
        {
            GlobalFontSettings.FontResolver = new FailsafeFontResolver();
        }

        // The page: converts a size from the page's units to points.
        public class Document : IDocument
        {
            public double ConvertToUnits(double value, PageUnits units)
            {
                return new XUnit(value, (XGraphicsUnit)units).Point;
            }
        }

        public static CompositionContainer Compose()
        {
            return new CompositionContainer(new AssemblyCatalog(typeof(BarCodeTargetShape).Assembly.Location));
        }

        // A shape from MEF, placed on a page as the host places it.
        public static ITargetShape NewShape()
        {
            ITargetShape shape = Compose().GetExportedValue<ITargetShape>();
            shape.Properties["X"] = 20.0;
            shape.Properties["Y"] = 20.0;
            shape.Properties["LineColor"] = 0xFF000000u;
            shape.Properties["BarCodeSize"] = 10.0;
            shape.Properties["PageUnits"] = PageUnits.Millimeters;
            return shape;
        }

        // The content of a page the shape was rendered into.
        public static string Render(ITargetShape shape)
        {
            var pdf = new PdfDocument();
            PdfPage page = pdf.AddPage();
            using (XGraphics g = XGraphics.FromPdfPage(page))
            {
                shape.TargetShapeRenderer.RenderToGraphics(new Document(), g, 0);
            }
            return Encoding.ASCII.GetString(page.Contents.CreateSingleContent().Stream.Value);
        }

        public static string Save(ITargetShape shape)
        {
            var text = new StringWriter();
            using (XmlWriter writer = XmlWriter.Create(text))
            {
                ((IXmlSerializable)shape).WriteXml(writer);
            }
            return text.ToString();
        }

        public static ITargetShape Load(string xml)
        {
            var shape = new BarCodeTargetShape();
            using (XmlReader reader = XmlReader.Create(new StringReader(xml)))
            {
                shape.ReadXml(reader);
            }
            return shape;
        }

        // Opens the shape's editor and plays its user: each tick closes an open message box with
        // OK, noting its text, or else takes the next step on the dialog.
        public static bool Edit(ITargetShape shape, List<string> messages, params Action<BarCodeSequenceEditForm>[] steps)
        {
            int next = 0;
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    Form top = Application.OpenForms.Cast<Form>().LastOrDefault();
                    var editor = top as BarCodeSequenceEditForm;
                    if (editor == null && top != null)
                    {
                        messages.Add((string)top.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(top));
                        top.DialogResult = DialogResult.OK;
                    }
                    else if (editor != null && next < steps.Length)
                    {
                        // Posted, so that a message box the step opens finds the timer free.
                        editor.BeginInvoke(steps[next++], editor);
                    }
                };
                timer.Start();
                return shape.GetPropertiesEditor().ShowEditor(null);
            }
        }

        // Clicks the dialog's label or button that shows this text.
        public static void Click(Form form, string text)
        {
            Control control = form.Controls.Cast<Control>().Single(c => c.Text == text);
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }
    }
}
