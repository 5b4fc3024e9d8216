// Stand-in for the TargetMill host: the editor the host opens for a shape's properties.
using System.Windows.Forms;

namespace IxsaVio.TargetMill.Core
{
    public abstract class TargetPropertiesEditor
    {
        protected TargetPropertiesEditor(TargetProperties target)
        {
            Target = target;
        }

        public TargetProperties Target { get; private set; }

        public abstract bool ShowEditor(IWin32Window owner);
    }
}
