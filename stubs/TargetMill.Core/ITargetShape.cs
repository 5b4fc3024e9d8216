// Stand-in for the TargetMill host: what the host calls on a shape it found through MEF.
namespace IxsaVio.TargetMill.Core
{
    public interface ITargetShape
    {
        TargetProperties Properties { get; }
        ITargetRenderer TargetShapeRenderer { get; }
        TargetPropertiesEditor GetPropertiesEditor();
    }
}
