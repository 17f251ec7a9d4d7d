/*
 * Declares managed bindings for a COM player object and a COM registrar interface so C# code can
 * call them through the runtime's COM interop. Creating DXStudioPlayerClass with new makes the
 * runtime create the COM object by the class GUID. Each extern method call is forwarded to that
 * object by its dispatch id, with strings passed as BSTRs and object arguments as VARIANTs. A
 * failing HRESULT surfaces as an exception, while the bool result is the method's own return
 * value. The registrar interface is a separate dual COM interface and shares no state with the
 * player.
 */
namespace DXStudioPlayerDLLLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the class id the runtime uses to create the COM object, so changing it binds to
    /// a different or nonexistent class. FCanCreate marks the class as creatable, which lets
    /// managed code instantiate it directly.
    /// </summary>
    [ComImport, Guid("0AC2706C-8623-46F8-9EDD-8F71A897FDAE"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("DXStudioPlayerDLLLib._IDXStudioPlayerEvents\0\0")]
    public class DXStudioPlayerClass : IDXStudioPlayer, DXStudioPlayer, _IDXStudioPlayerEvents_Event
    {
        /// <summary>
        /// InternalCall with extern leaves the body to the runtime, which routes the call to the
        /// COM object. The DispId must match the member id in the object's type information. The
        /// bool is marshalled as a VARIANT_BOOL result, not the HRESULT, so a false result and a
        /// thrown exception report different outcomes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern bool Send([In, MarshalAs(UnmanagedType.BStr)] string script);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern bool NetworkOnlyBegin();
        /// <summary>
        /// imgdata comes back as a VARIANT converted to a managed object, so its runtime type
        /// depends on what the COM side stores in the VARIANT; callers must test or cast it rather
        /// than assume a type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern bool NetworkGetScreenCapture([In, MarshalAs(UnmanagedType.BStr)] string remoteidentifier, [MarshalAs(UnmanagedType.Struct)] out object imgdata);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern bool NetworkOnlyEnd();
        /// <summary>
        /// pDevice and hWnd (below) are typed as object rather than as pointers, so whatever is
        /// passed is wrapped in a VARIANT whose type follows the managed value. For example, an int
        /// becomes a 4-byte integer VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern bool UseExistingDevice([In, MarshalAs(UnmanagedType.Struct)] object pDevice);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern bool UseExistingWindow([In, MarshalAs(UnmanagedType.Struct)] object hWnd);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern bool ManualUpdate();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern bool ManualRender();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern bool ManualInit();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern bool ManualResize();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern bool ManualRestore();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        public virtual extern bool ManualInvalidate();
        /// <summary>
        /// DispIds mix hex and decimal literals; 0x10 is 16, continuing the run after 15. The
        /// values are compared as plain integers, so rewriting a literal in the other base is
        /// harmless but changing its value is not.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x10)]
        public virtual extern bool GetScene([In, MarshalAs(UnmanagedType.BStr)] string scenename, [MarshalAs(UnmanagedType.Interface)] out Scene obj);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x11)]
        public virtual extern bool IsKeyDown([In, MarshalAs(UnmanagedType.BStr)] string keyname);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x12)]
        public virtual extern bool DirectorScriptExecuteFunction([In, MarshalAs(UnmanagedType.BStr)] string functionname);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x13)]
        public virtual extern bool DirectorScriptGetVariable([In, MarshalAs(UnmanagedType.BStr)] string variablename, [MarshalAs(UnmanagedType.BStr)] out string value);
        /// <summary>
        /// DispId(20) is 0x14, so it sits between 0x13 above and 0x15 below in the same sequence.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        public virtual extern bool DirectorScriptSetVariable([In, MarshalAs(UnmanagedType.BStr)] string variablename, [In, MarshalAs(UnmanagedType.BStr)] string value);
        /// <summary>
        /// The time comes back as an out float. GetPlayerTimeD at 0x29 has the same shape with a
        /// double, giving about 15 to 16 significant digits instead of about 7;
        /// ManualUpdateSpecifyPeriod and its D form pair up the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x15)]
        public virtual extern bool GetPlayerTime(out float time);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x16)]
        public virtual extern bool NetworkSend([In, MarshalAs(UnmanagedType.BStr)] string script);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x17)]
        public virtual extern bool ManualShutdown();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x18)]
        public virtual extern bool GetLayer([In, MarshalAs(UnmanagedType.BStr)] string layername, [MarshalAs(UnmanagedType.Interface)] out Layer obj);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x1a)]
        public virtual extern bool GetPlayerContextMenu([MarshalAs(UnmanagedType.Interface)] out PlayerContextMenu obj);
        /// <summary>
        /// DispId(30) is 0x1e. Ids need not be contiguous, as the jumps from 0x1a to 30 and from
        /// 0x23 to 0x26 show, because dispatch looks members up by id rather than by position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(30)]
        public virtual extern bool NetworkGetNetworkSet([In, MarshalAs(UnmanagedType.BStr)] string identifier, [MarshalAs(UnmanagedType.Interface)] out NetworkSet obj);
        /// <summary>
        /// The device value is returned through an out uint, a 32-bit unsigned integer;
        /// GetD3DPointer and GetPlayerWindow hand back their values the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x21)]
        public virtual extern bool GetDevicePointer(out uint device);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x22)]
        public virtual extern bool RenderLock();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x23)]
        public virtual extern bool RenderUnlock();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x26)]
        public virtual extern bool GetD3DPointer(out uint d3d);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x27)]
        public virtual extern bool ManualUpdateSpecifyPeriod([In] float period);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(40)]
        public virtual extern bool ManualUpdateSpecifyPeriodD([In] double period);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x29)]
        public virtual extern bool GetPlayerTimeD(out double time);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x2a)]
        public virtual extern bool GetPropertyAsString([In, MarshalAs(UnmanagedType.BStr)] string propertyname, [MarshalAs(UnmanagedType.BStr)] out string pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x2b)]
        public virtual extern bool GetPropertyAsDouble([In, MarshalAs(UnmanagedType.BStr)] string propertyname, out double pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x2c)]
        public virtual extern bool GetPropertyAsInt([In, MarshalAs(UnmanagedType.BStr)] string propertyname, out int pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x2d)]
        public virtual extern bool GetPropertyAsBool([In, MarshalAs(UnmanagedType.BStr)] string propertyname, out bool pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x2e)]
        public virtual extern bool DebugStepOver();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x2f)]
        public virtual extern bool DebugStepInto();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x30)]
        public virtual extern bool DebugContinue();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(50)]
        public virtual extern bool SetPropertyAsString([In, MarshalAs(UnmanagedType.BStr)] string propertyname, [In, MarshalAs(UnmanagedType.BStr)] string val);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x33)]
        public virtual extern bool SetPropertyAsDouble([In, MarshalAs(UnmanagedType.BStr)] string propertyname, [In] double val);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x34)]
        public virtual extern bool SetPropertyAsInt([In, MarshalAs(UnmanagedType.BStr)] string propertyname, [In] int val);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x35)]
        public virtual extern bool SetPropertyAsBool([In, MarshalAs(UnmanagedType.BStr)] string propertyname, [In] bool val);
        /// <summary>
        /// bytedata travels as a VARIANT, and bytedatalength is a separate uint argument, so the
        /// caller must supply the count alongside the data.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x36)]
        public virtual extern bool SetResourceData([In, MarshalAs(UnmanagedType.BStr)] string resourcename, [In, MarshalAs(UnmanagedType.Struct)] object bytedata, [In] uint bytedatalength);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x37)]
        public virtual extern bool GetResourceInfo([In, MarshalAs(UnmanagedType.BStr)] string resourcename, out uint bytedatalength, out uint checksum);
        /// <summary>
        /// The data returns as a VARIANT with its length in a separate out uint, while
        /// GetResourceInfo above reports a length and checksum without the data itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x38)]
        public virtual extern bool GetResourceData([In, MarshalAs(UnmanagedType.BStr)] string resourcename, [MarshalAs(UnmanagedType.Struct)] out object bytedata, out uint bytedatalength);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x39)]
        public virtual extern bool WaitForSendCompletion();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x3a)]
        public virtual extern bool GetPlayerWindow(out uint playerwindow);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x3b)]
        public virtual extern bool SendSync([In, MarshalAs(UnmanagedType.BStr)] string script);
        /// <summary>
        /// Extern events are implemented by the runtime: adding a handler subscribes to the COM
        /// object's outgoing interface named in ComSourceInterfaces.
        /// </summary>
        public virtual extern event _IDXStudioPlayerEvents_ReceiveEventHandler Receive;
        public virtual extern event _IDXStudioPlayerEvents_LoadEventHandler Load;
        public virtual extern event _IDXStudioPlayerEvents_FrameUpdateEventHandler FrameUpdate;
        public virtual extern event _IDXStudioPlayerEvents_DebugBreakpointHitEventHandler DebugBreakpointHit;
    }

    /// <summary>
    /// Without an InterfaceType attribute, a ComImport interface defaults to dual, matching the
    /// FDual flag. Calls therefore go through the vtable, and member order here fixes the slot each
    /// method occupies, so reordering or inserting members would call the wrong native method.
    /// </summary>
    [ComImport, Guid("A817E7A2-43FA-11D0-9E44-00AA00B6770A")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IComponentRegistrar
    {
        /// <summary>
        /// These methods return void, so any failing HRESULT from the COM side is raised as an
        /// exception rather than reported through a result value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void Attach([In, MarshalAs(UnmanagedType.BStr)] string bstrPath);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void RegisterAll();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void UnregisterAll();
        /// <summary>
        /// Both results arrive as untyped System.Array values whose element type is set by the COM
        /// side, so callers must check that type before casting to a concrete array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void GetComponents(out System.Array pbstrCLSIDs, out System.Array pbstrDescriptions);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void RegisterComponent([In, MarshalAs(UnmanagedType.BStr)] string bstrCLSID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void UnregisterComponent([In, MarshalAs(UnmanagedType.BStr)] string bstrCLSID);
    }
}
