/*
 * Draws one barcode onto an XGraphics surface from values held in a TargetProperties bag. Nothing
 * is drawn unless "Code" is a non-empty string. When it is, the colour, height, page units,
 * position, barcode type and optional shift are read from the same bag. The barcode is built
 * twice: first at a 300 mm square to learn its natural proportions, then at the requested height
 * with a width that keeps them.
 */
using System;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Drawing.BarCodes;
using IxsaVio.TargetMill.Core;
using IxsaVio.TargetMill.TargetShapes;
namespace BarCodeRendering
{
    class BarCodeRenderer : ITargetRenderer
    {
        /// <summary>
        /// Set by the constructor and read again on each RenderToGraphics call.
        /// </summary>
        private TargetProperties p = null;

        public BarCodeRenderer(TargetProperties p)
        {
            this.p = p;
        }

        public void RenderToGraphics(IDocument doc, XGraphics g, int seqNumber)
        {
            // A null, non-string or empty "Code" ends the call without drawing.
            if (p["Code"] != null && p["Code"].GetType() == typeof(string) && !string.IsNullOrEmpty((string)p["Code"]))
            {
                // LineColor is held as an unsigned ARGB value. The unchecked cast keeps the bits,
                // so 0xFF000000 becomes -16777216 instead of raising an overflow.
                uint lineColor = Convert.ToUInt32(p["LineColor"]);
                XColor color = XColor.FromArgb(unchecked((int)lineColor));

                var size = Convert.ToDouble(p["BarCodeSize"]);
                var pageUnitsObject = p["PageUnits"];
                // Size is converted only when PageUnits holds a non-string value that can be cast
                // to PageUnits. Otherwise the stored size is used as it is.
                if (pageUnitsObject != null && pageUnitsObject.GetType() != typeof(string))
                {
                    var pageUnits = (PageUnits) pageUnitsObject;
                    size = doc.ConvertToUnits(size, pageUnits);
                }
                
                var positionX = Convert.ToDouble(p["X"]);
                var positionY = Convert.ToDouble(p["Y"]);

                var code = (string) p["Code"];
                var codeType = ((BarCodeType)p["BarCodeType"]).GetCodeKind();

                var shiftString = (string) p["Shift"];
                // Shift is optional. A non-empty value is parsed as an integer and passed with the
                // code to CodeShifter.ShiftString.
                if (shiftString != null && shiftString.GetType() == typeof(string) && !String.IsNullOrEmpty(shiftString))
                {
                    int shift = Convert.ToInt32(shiftString);
                    code = CodeShifter.ShiftString(code, shift);
                }

                // This first barcode is only used to read its Size. If that size is 90 by 30 and
                // the requested size is 10, the rebuilt barcode is 30 by 10.
                XSize width = new XSize(XUnit.FromMillimeter(300), XUnit.FromMillimeter(300));
                var barCode = BarCode.FromType(codeType, code, width);
                var currentSize = barCode.Size;
                barCode = BarCode.FromType(codeType, code, new XSize(
                    size*currentSize.Width/currentSize.Height,
                    size));
                barCode.TextLocation = TextLocation.Below;

                // The barcode's top-left position comes from the X and Y properties.
                g.DrawBarCode(barCode, new XSolidBrush(color), new XPoint(positionX, positionY));
            }
        }
    }
}
