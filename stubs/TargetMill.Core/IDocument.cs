// Stand-in for the TargetMill host: the document a shape is rendered into.
namespace IxsaVio.TargetMill.Core
{
    public interface IDocument
    {
        double ConvertToUnits(double value, PageUnits units);
    }
}
