// Stand-in for the TargetMill host: a sequence's editor, a type only here.
namespace IxsaVio.TargetMill.Core
{
    public class TargetSequenceEditor
    {
    }
}
