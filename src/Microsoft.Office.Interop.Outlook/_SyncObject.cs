/*
 * Wraps a COM sync object with two void calls, Start and Stop, that run on the native object; the
 * wrapper tracks no state between them.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("00063083-0000-0000-C000-000000000046")]
    [ComImport]
    public interface _SyncObject
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8449)]
        void Start();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8450)]
        void Stop();
    }
}
