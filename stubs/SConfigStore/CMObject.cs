// Stand-in for the native configuration store's object header and its amvz entry, which are not on
// this machine. CMObject holds a handle and a version; amvz makes the first object take the second
// one's header, as an assignment through the store would.
using System;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
public struct CMObject
{
    public IntPtr Handle;
    public int Version;
}

internal partial class Module1
{
    internal static unsafe void amvz(CMObject* o, CMObject* r)
    {
        *o = *r;
    }
}
