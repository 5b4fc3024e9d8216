// Stand-in for the TargetMill host: the units a page is measured in.
namespace IxsaVio.TargetMill.Core
{
    public enum PageUnits
    {
        Points,
        Inches,
        Millimeters,
        Centimeters
    }
}
