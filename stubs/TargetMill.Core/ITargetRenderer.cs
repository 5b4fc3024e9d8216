// Stand-in for the TargetMill host: draws a shape into a page.
using PdfSharp.Drawing;

namespace IxsaVio.TargetMill.Core
{
    public interface ITargetRenderer
    {
        void RenderToGraphics(IDocument doc, XGraphics g, int seqNumber);
    }
}
