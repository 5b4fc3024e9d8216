// Stand-in for the TargetMill host: the series of targets, a type only here.
namespace IxsaVio.TargetMill.Core
{
    public class TargetSeries
    {
    }
}
