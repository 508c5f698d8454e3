// Stand-in for pugixml's internal Latin-1 writer tag, which the program's own writer takes.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace pugi.impl.ab
{
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal struct latin1_writer { }
}
