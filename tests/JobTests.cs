/*
 * Tests each job of the plug-in through the shape the MEF container exports: finding it, editing
 * it through its dialog, rendering it into a PDF page, saving and loading it as XML, and cloning
 * its properties. Each test gets its shape from Host, which composes the plug-in assembly and sets
 * the placement values a host would. The assembly attribute makes xUnit run the tests one at a
 * time, so the last open form that Host.Edit picks is not another test's dialog.
 */
using System.Collections.Generic;
using System.Linq;
using BarCodeRendering;
using IxsaVio.TargetMill.Core;
using IxsaVio.TargetMill.TargetShapes;
using PdfSharp.Drawing.BarCodes;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BarCode.Tests
{
    // One test for each job, through the shape that MEF hands out.
    public class JobTests
    {
        [Fact]
        public void MefFindsTheBarCodeShapeWithItsPropertiesAndRenderer()
        {
            // Single fails unless the catalog exports exactly one ITargetShape.
            ITargetShape shape = Host.Compose().GetExportedValues<ITargetShape>().Single();
            Assert.Equal("BarCode", shape.ToString());
            Assert.IsType<BarCodeProperties>(shape.Properties);
            Assert.IsType<BarCodeRenderer>(shape.TargetShapeRenderer);
            // A new shape's type is named for the symbology that is drawn.
            BarCodeType type = ((BarCodeProperties)shape.Properties).GetCodeType();
            Assert.Equal("Code 2 of 5 Interleaved", type.GetName());
            Assert.Equal(CodeType.Code2of5Interleaved, type.GetCodeKind());
        }

        [Fact]
        public void OkStoresWhatWasTypedAndCancelChangesNothing()
        {
            ITargetShape shape = Host.NewShape();
            var properties = (BarCodeProperties)shape.Properties;
            // The code set through the typed property is what the dialog shows as its prefix, and
            // after OK the typed text is what Properties["Code"] returns, so both reach one stored
            // value.
            properties.Code = "111";
            string shown = null;
            Assert.True(Host.Edit(shape, new List<string>(), f =>
            {
                shown = f.GetPrefix();
                f.SetPrefix("12345678");
                // numericUpDown4 is the font size field, as the FontSize assertion below shows
                // with 7.
                f.numericUpDown4.Value = 7;
                Host.Click(f, "OK");
            }));
            Assert.Equal("111", shown);
            Assert.Equal("12345678", shape.Properties["Code"]);
            Assert.Equal(7, properties.FontSize);

            // The same shape is edited again; Cancel makes ShowEditor return false, and Code keeps
            // the value from the first OK.
            Assert.False(Host.Edit(shape, new List<string>(), f =>
            {
                f.SetPrefix("999");
                Host.Click(f, "Cancel");
            }));
            Assert.Equal("12345678", shape.Properties["Code"]);
        }

        [Fact]
        public void RendererDrawsTheCodeAndNothingWithoutOne()
        {
            ITargetShape shape = Host.NewShape();
            // The test takes the PDF rectangle operator in the page content as the sign that bars
            // were drawn: none without a code, some with one.
            Assert.DoesNotContain(" re", Host.Render(shape));
            shape.Properties["Code"] = "12345678";
            Assert.Contains(" re", Host.Render(shape));
        }

        [Fact]
        public void SavedShapeLoadsBackWithItsTypeAndRenderer()
        {
            ITargetShape shape = Host.NewShape();
            ((BarCodeProperties)shape.Properties).SetCodeType(BarCodeProperties.barCodeTypes[1]);
            ITargetShape loaded = Host.Load(Host.Save(shape));
            // The loaded properties are a separate object, so this passes only if they compare by
            // value.
            Assert.True(loaded.Properties.Equals(shape.Properties));
            Assert.IsType<BarCodeRenderer>(loaded.TargetShapeRenderer);
        }

        [Fact]
        public void CloneIsEqualAndAnotherTypeIsNot()
        {
            TargetProperties properties = Host.NewShape().Properties;
            var copy = (BarCodeProperties)properties.Clone();
            // Assert.Equal<object> goes through Equals(object), not the TargetProperties overload.
            Assert.Equal<object>(properties, copy);
            copy.SetCodeType(BarCodeProperties.barCodeTypes[1]);
            Assert.NotEqual<object>(properties, copy);
        }
    }
}
