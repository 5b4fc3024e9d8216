// Stand-in for the TargetMill host: the names of the host's number inputs, filled by the host.
using System.Collections.Generic;

namespace IxsaVio.TargetMill.Core
{
    public static class ParamManager
    {
        public static readonly List<string> NumberInputList = new List<string>();
    }
}
