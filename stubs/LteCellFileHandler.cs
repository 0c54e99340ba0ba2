// Stand-in for the host's LTE cell file handler, which serves cells and neighbour relations.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct LteCellFileHandler
{
}
