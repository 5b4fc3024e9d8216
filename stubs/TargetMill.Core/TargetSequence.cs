// Stand-in for the TargetMill host: a shape's sequence, a type only here.
namespace IxsaVio.TargetMill.Core
{
    public class TargetSequence
    {
    }
}
