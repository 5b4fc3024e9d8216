/*
 * Tests the rules under the jobs: the editor's refusals and help messages, ReadXml's errors on a
 * part it cannot use, type names read in any case, BarCodeType equality, code rotation, and how
 * the renderer applies Shift and page units. Editor tests play the user through Host.Edit and
 * collect each message box's text in order. Renderer tests compare the page content of two shapes
 * that should draw the same, rather than reading the PDF's drawing apart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BarCodeRendering;
using IxsaVio.TargetMill.Core;
using IxsaVio.TargetMill.TargetShapes;
using PdfSharp.Drawing;
using PdfSharp.Drawing.BarCodes;
using Xunit;

namespace BarCode.Tests
{
    // The rules, branches and error paths that the jobs rest on.
    public class RuleTests
    {
        /// <summary>
        /// Each row makes one field invalid: a code of only spaces, a font size of 0 or a height of
        /// 0.
        /// </summary>
        [Theory]
        [InlineData("  ", 5, 50, "Bar code is empty, please set up bar code")]
        [InlineData("123", 0, 50, "Font size can not be 0 or lower")]
        [InlineData("123", 5, 0, "Code dimensions can not be 0 or lower")]
        public void EditorRefusesAnEmptyCodeAndZeroSizes(string code, int fontSize, int height, string message)
        {
            ITargetShape shape = Host.NewShape();
            var messages = new List<string>();
            Assert.False(Host.Edit(shape, messages, f =>
            {
                f.SetPrefix(code);
                f.numericUpDown4.Value = fontSize;
                // numericUpDown2 is the code height field, as the third row's message shows.
                f.numericUpDown2.Value = height;
                Host.Click(f, "OK");
            }));
            // Exactly one message is expected, the one for the field this row made invalid.
            Assert.Equal(new[] { message }, messages);
            // NewShape sets neither Code nor FontSize, and the indexer gives null for a name never
            // set, so null means the refused edit stored nothing.
            Assert.Null(shape.Properties["Code"]);
            Assert.Null(shape.Properties["FontSize"]);
        }

        [Fact]
        public void EachHelpCaptionShowsItsMessage()
        {
            var messages = new List<string>();
            // The first seven captions are help labels, each opening a message box that Edit
            // closes and records; Cancel then ends the dialog.
            var steps = new[] { "Field", "Static part", "Increment part", "Concatenation", "Skipped characters", "Increment mode", "Keywords", "Cancel" }
                .Select(caption => (Action<BarCodeSequenceEditing.BarCodeSequenceEditForm>)(f => Host.Click(f, caption)));
            Host.Edit(Host.NewShape(), messages, steps.ToArray());
            // Seven different texts show that no two labels share a message.
            Assert.Equal(7, messages.Distinct().Count());
            // Messages are recorded in click order, so index 0 is Field's and index 6 is
            // Keywords'.
            Assert.StartsWith("Enter Field", messages[0]);
            Assert.StartsWith("Key words", messages[6]);
        }

        [Theory]
        [InlineData("<targetPart part=\"other\"/>", "barCode expected")]
        [InlineData("<parts/>", "barCode element could not be found.")]
        [InlineData("<targetPart part=\"barCode\" renderer=\"System.String\"><BarCode/></targetPart>", "renderer is not a target renderer type.")]
        public void ReadXmlRefusesWhatIsNoBarCodePart(string xml, string message)
        {
            // The rows fail in different ways, so any exception type is accepted and only its
            // message is checked: a part other than barCode, no targetPart element at all, and a
            // renderer type that is no target renderer.
            Assert.Equal(message, Assert.ThrowsAny<Exception>(() => Host.Load(xml)).Message);
        }

        [Fact]
        public void ReadXmlTakesTheTypeNameInAnyCaseAndRefusesAnUnknownOne()
        {
            // The renderer attribute names the real renderer type so that it resolves; the type
            // comes from barCodeType_value, not from the display name "Code 39".
            string part = "<targetPart part=\"barCode\" renderer=\"" + typeof(BarCodeRenderer).AssemblyQualifiedName
                + "\"><BarCode barCodeType=\"Code 39\" barCodeType_value=\"{0}\"/></targetPart>";
            var properties = (BarCodeProperties)Host.Load(string.Format(part, "code3OF9standard")).Properties;
            Assert.Equal(CodeType.Code3of9Standard, properties.GetCodeType().GetCodeKind());
            // A name that matches no code kind is expected to throw ArgumentException instead of
            // falling back to a default.
            Assert.Throws<ArgumentException>(() => Host.Load(string.Format(part, "NoSuchCode")));
        }

        [Fact]
        public void BarCodeTypesAreEqualByKindAlone()
        {
            // Two types with different names but the same kind are equal and hash alike, so they
            // act as one key in a dictionary.
            var type = new BarCodeType("A", CodeType.Code3of9Standard);
            var renamed = new BarCodeType("B", CodeType.Code3of9Standard);
            Assert.True(type == renamed);
            Assert.Equal(type.GetHashCode(), renamed.GetHashCode());
            Assert.True(type != new BarCodeType("A", CodeType.Code2of5Interleaved));
        }

        /// <summary>
        /// For "12345": 2 gives start 2 and "34512"; -1 gives (-1 % 5 + 5) % 5 = 4 and "51234"; 7
        /// wraps to 7 % 5 = 2, the same as 2.
        /// </summary>
        [Theory]
        [InlineData(2, "34512")]
        [InlineData(-1, "51234")]
        [InlineData(7, "34512")]
        public void ShiftRotatesTheCode(int shift, string expected)
        {
            Assert.Equal(expected, CodeShifter.ShiftString("12345", shift));
        }

        [Fact]
        public void RendererDrawsTheShiftedCode()
        {
            ITargetShape shifted = Host.NewShape(), plain = Host.NewShape();
            shifted.Properties["Code"] = "12345678";
            // Shift is stored as text; shifting "12345678" by 3 starts at index 3, giving "45678"
            // + "123", which is the plain shape's code.
            shifted.Properties["Shift"] = "3";
            plain.Properties["Code"] = "45678123";
            Assert.Equal(Host.Render(plain), Host.Render(shifted));
        }

        [Fact]
        public void RendererConvertsTheSizeFromThePageUnits()
        {
            ITargetShape inMillimeters = Host.NewShape(), inPoints = Host.NewShape();
            inMillimeters.Properties["Code"] = inPoints.Properties["Code"] = "12345678";
            // 10 mm is about 28.35 points; a PageUnits value that is a string and not the enum is
            // expected to leave the size as it is, so both shapes draw at one size.
            inPoints.Properties["BarCodeSize"] = XUnit.FromMillimeter(10).Point;
            inPoints.Properties["PageUnits"] = "";
            Assert.Equal(Host.Render(inPoints), Host.Render(inMillimeters));
        }
    }
}
