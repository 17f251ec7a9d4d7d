/*
 * Declares the COM interfaces through which managed code drives the player. IDXStudioPlayer
 * carries the calls, and the DXStudioPlayer interface joins it with the event interface so one
 * object serves both. Scene, Layer, PlayerContextMenu and NetworkSet come back through out
 * parameters of the player's Get methods, and IWorldObject with WorldObject follows the same
 * pairing pattern. Being ComImport, none of these has a managed body: the runtime routes each call
 * to the COM object, by vtable slot for the dual interfaces and by DispId for the dispatch-only
 * ones. Each method hands back its bool result, while a failing HRESULT surfaces as an exception
 * instead.
 */
namespace DXStudioPlayerDLLLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The interfaces that the classes in this library implement or hand out. The event source
    /// GUIDs are the ones the event providers look up; the other GUIDs are made up here, as no
    /// type library is at hand to give them.
    /// </summary>
    [ComImport, Guid("C3E6841D-CC08-4796-83D6-DD5398B85275")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IDXStudioPlayer
    {
        /// <summary>
        /// Members of a ComImport interface map to vtable slots in declaration order, so inserting,
        /// removing or reordering members here shifts every later slot and sends calls to the wrong
        /// native method; the DispId only matters to late-bound IDispatch callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        bool Send([In, MarshalAs(UnmanagedType.BStr)] string script);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        bool NetworkOnlyBegin();
        /// <summary>
        /// imgdata is marshalled as a VARIANT, so the caller receives whatever type the player puts
        /// in it and has to check that type before casting.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        bool NetworkGetScreenCapture([In, MarshalAs(UnmanagedType.BStr)] string remoteidentifier, [MarshalAs(UnmanagedType.Struct)] out object imgdata);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        bool NetworkOnlyEnd();
        /// <summary>
        /// pDevice here and hWnd in the next member travel as VARIANTs rather than typed pointers,
        /// so the caller passes the value boxed in an object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        bool UseExistingDevice([In, MarshalAs(UnmanagedType.Struct)] object pDevice);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        bool UseExistingWindow([In, MarshalAs(UnmanagedType.Struct)] object hWnd);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        bool ManualUpdate();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        bool ManualRender();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        bool ManualInit();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        bool ManualResize();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        bool ManualRestore();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        bool ManualInvalidate();
        /// <summary>
        /// obj arrives as a runtime wrapper over the player's scene, and the scene name goes across
        /// as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x10)]
        bool GetScene([In, MarshalAs(UnmanagedType.BStr)] string scenename, [MarshalAs(UnmanagedType.Interface)] out Scene obj);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x11)]
        bool IsKeyDown([In, MarshalAs(UnmanagedType.BStr)] string keyname);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x12)]
        bool DirectorScriptExecuteFunction([In, MarshalAs(UnmanagedType.BStr)] string functionname);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x13)]
        bool DirectorScriptGetVariable([In, MarshalAs(UnmanagedType.BStr)] string variablename, [MarshalAs(UnmanagedType.BStr)] out string value);
        /// <summary>
        /// The DispIds mix hex and decimal notation only: 0x13 is 19, this one is 20 and the next,
        /// 0x15, is 21, so the numbering runs on without a break.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        bool DirectorScriptSetVariable([In, MarshalAs(UnmanagedType.BStr)] string variablename, [In, MarshalAs(UnmanagedType.BStr)] string value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x15)]
        bool GetPlayerTime(out float time);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x16)]
        bool NetworkSend([In, MarshalAs(UnmanagedType.BStr)] string script);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x17)]
        bool ManualShutdown();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x18)]
        bool GetLayer([In, MarshalAs(UnmanagedType.BStr)] string layername, [MarshalAs(UnmanagedType.Interface)] out Layer obj);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x1a)]
        bool GetPlayerContextMenu([MarshalAs(UnmanagedType.Interface)] out PlayerContextMenu obj);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(30)]
        bool NetworkGetNetworkSet([In, MarshalAs(UnmanagedType.BStr)] string identifier, [MarshalAs(UnmanagedType.Interface)] out NetworkSet obj);
        /// <summary>
        /// The device pointer comes back as a 32-bit uint, as do GetD3DPointer's pointer and
        /// GetPlayerWindow's handle; a caller turning one into an IntPtr has to widen it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x21)]
        bool GetDevicePointer(out uint device);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x22)]
        bool RenderLock();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x23)]
        bool RenderUnlock();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x26)]
        bool GetD3DPointer(out uint d3d);
        /// <summary>
        /// ManualUpdateSpecifyPeriod and ManualUpdateSpecifyPeriodD differ in taking the period as
        /// a float or as a double; GetPlayerTime and GetPlayerTimeD pair up the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x27)]
        bool ManualUpdateSpecifyPeriod([In] float period);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(40)]
        bool ManualUpdateSpecifyPeriodD([In] double period);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x29)]
        bool GetPlayerTimeD(out double time);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x2a)]
        bool GetPropertyAsString([In, MarshalAs(UnmanagedType.BStr)] string propertyname, [MarshalAs(UnmanagedType.BStr)] out string pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x2b)]
        bool GetPropertyAsDouble([In, MarshalAs(UnmanagedType.BStr)] string propertyname, out double pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x2c)]
        bool GetPropertyAsInt([In, MarshalAs(UnmanagedType.BStr)] string propertyname, out int pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x2d)]
        bool GetPropertyAsBool([In, MarshalAs(UnmanagedType.BStr)] string propertyname, out bool pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x2e)]
        bool DebugStepOver();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x2f)]
        bool DebugStepInto();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x30)]
        bool DebugContinue();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(50)]
        bool SetPropertyAsString([In, MarshalAs(UnmanagedType.BStr)] string propertyname, [In, MarshalAs(UnmanagedType.BStr)] string val);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x33)]
        bool SetPropertyAsDouble([In, MarshalAs(UnmanagedType.BStr)] string propertyname, [In] double val);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x34)]
        bool SetPropertyAsInt([In, MarshalAs(UnmanagedType.BStr)] string propertyname, [In] int val);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x35)]
        bool SetPropertyAsBool([In, MarshalAs(UnmanagedType.BStr)] string propertyname, [In] bool val);
        /// <summary>
        /// The bytes go across as a VARIANT, with their length in a separate argument. Scene
        /// declares a method of the same shape at its own DispId 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x36)]
        bool SetResourceData([In, MarshalAs(UnmanagedType.BStr)] string resourcename, [In, MarshalAs(UnmanagedType.Struct)] object bytedata, [In] uint bytedatalength);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x37)]
        bool GetResourceInfo([In, MarshalAs(UnmanagedType.BStr)] string resourcename, out uint bytedatalength, out uint checksum);
        /// <summary>
        /// GetResourceData returns the bytes the same way, as a VARIANT plus a separate length.
        /// GetResourceInfo, just above, gives the length and a checksum without the data.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x38)]
        bool GetResourceData([In, MarshalAs(UnmanagedType.BStr)] string resourcename, [MarshalAs(UnmanagedType.Struct)] out object bytedata, out uint bytedatalength);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x39)]
        bool WaitForSendCompletion();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x3a)]
        bool GetPlayerWindow(out uint playerwindow);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x3b)]
        bool SendSync([In, MarshalAs(UnmanagedType.BStr)] string script);
    }

    /// <summary>
    /// DXStudioPlayer shares the GUID of IDXStudioPlayer and adds no members of its own. The
    /// CoClass attribute is what lets C# code write new DXStudioPlayer() and get a
    /// DXStudioPlayerClass, which exposes both the calls and the events.
    /// </summary>
    [ComImport, Guid("C3E6841D-CC08-4796-83D6-DD5398B85275"), CoClass(typeof(DXStudioPlayerClass))]
    public interface DXStudioPlayer : IDXStudioPlayer, _IDXStudioPlayerEvents_Event
    {
    }

    /// <summary>
    /// ComEventInterface ties these .NET events to the _IDXStudioPlayerEvents source interface:
    /// adding a handler goes through _IDXStudioPlayerEvents_EventProvider, which connects to the
    /// player's connection point. ComVisible(false) keeps this managed-only interface out of COM
    /// exports.
    /// </summary>
    [ComEventInterface(typeof(_IDXStudioPlayerEvents), typeof(_IDXStudioPlayerEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _IDXStudioPlayerEvents_Event
    {
        /// <summary>
        /// Each event has its own delegate type, and subscribing or unsubscribing calls into the
        /// event provider rather than touching a field on the object.
        /// </summary>
        event _IDXStudioPlayerEvents_ReceiveEventHandler Receive;
        event _IDXStudioPlayerEvents_LoadEventHandler Load;
        event _IDXStudioPlayerEvents_FrameUpdateEventHandler FrameUpdate;
        event _IDXStudioPlayerEvents_DebugBreakpointHitEventHandler DebugBreakpointHit;
    }

    /// <summary>
    /// A scene of the loaded document, as GetScene hands it out. The editor stores its resources
    /// into the player through it.
    /// </summary>
    [ComImport, Guid("19FAFFDE-6064-4706-96EA-A5DE3A1F1FF4")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface Scene
    {
        /// <summary>
        /// DispId 1 here is scoped to Scene alone, so it does not clash with the player's own
        /// DispIds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        bool SetResourceData([In, MarshalAs(UnmanagedType.BStr)] string resourcename, [In, MarshalAs(UnmanagedType.Struct)] object bytedata, [In] uint bytedatalength);
    }

    /// <summary>
    /// Layer declares no members, so through this declaration it can only be held or passed on as
    /// GetLayer's result; PlayerContextMenu and NetworkSet below are the same.
    /// </summary>
    [ComImport, Guid("919A7E63-0760-4252-AF28-60EF5B2B224E")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface Layer
    {
    }

    [ComImport, Guid("B2F88021-F695-457B-8893-DC9E24030409")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface PlayerContextMenu
    {
    }

    [ComImport, Guid("651244EF-547F-4A63-9DE4-A85794557A6A")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface NetworkSet
    {
    }

    /// <summary>
    /// InterfaceIsIDispatch makes this a pure dispinterface, so calls on it go through
    /// IDispatch::Invoke by DispId rather than through vtable slots; the same holds for
    /// _IPlayerContextMenuEvents.
    /// </summary>
    [ComImport, Guid("7233B80F-924E-4241-B290-647877CC955E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _INetworkSetEvents
    {
    }

    /// <summary>
    /// This follows the same event pattern as _IDXStudioPlayerEvents_Event but declares no events,
    /// so no handlers can be attached through it; _IPlayerContextMenuEvents_Event is alike.
    /// </summary>
    [ComEventInterface(typeof(_INetworkSetEvents), typeof(_INetworkSetEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _INetworkSetEvents_Event
    {
    }

    [ComImport, Guid("78D8DE76-54E3-4E32-A6B0-6A059E22896C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IPlayerContextMenuEvents
    {
    }

    [ComEventInterface(typeof(_IPlayerContextMenuEvents), typeof(_IPlayerContextMenuEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _IPlayerContextMenuEvents_Event
    {
    }

    [ComImport, Guid("0139E817-C69D-4605-B15F-DCA6856D1F8F")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IWorldObject
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        bool PerformClick();
        /// <summary>
        /// Positions and scales pass as separate float components. SetPositionD and SetPositionGPS
        /// take doubles instead, the second as latitude, longitude and altitude.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        bool SetPosition([In] float x, [In] float y, [In] float z);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        bool SetScale([In] float x, [In] float y, [In] float z);
        /// <summary>
        /// SetRotation takes four quaternion components in the order x, y, z, w, the same order
        /// GetRotation fills its out parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        bool SetRotation([In] float x, [In] float y, [In] float z, [In] float w);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        bool GetPosition(out float x, out float y, out float z);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        bool GetScale(out float x, out float y, out float z);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        bool GetRotation(out float x, out float y, out float z, out float w);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        bool ScriptExecuteFunction([In, MarshalAs(UnmanagedType.BStr)] string functionname);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        bool SetSequence([In, MarshalAs(UnmanagedType.BStr)] string sequencename);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        bool SetAnimation([In, MarshalAs(UnmanagedType.BStr)] string animationname);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        bool SetText([In, MarshalAs(UnmanagedType.BStr)] string newtext);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        bool ScriptGetVariable([In, MarshalAs(UnmanagedType.BStr)] string variablename, [Out, MarshalAs(UnmanagedType.BStr)] out string value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        bool ScriptSetVariable([In, MarshalAs(UnmanagedType.BStr)] string variablename, [In, MarshalAs(UnmanagedType.BStr)] string value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        bool SetAnimationLoop([In] bool loop);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        bool SetColor([In] float r, [In] float g, [In] float b);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        bool GetColor(out float r, out float g, out float b);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        bool SetPositionD([In] double x, [In] double y, [In] double z);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        bool SetPositionGPS([In] double lat, [In] double lon, [In] double altitude);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        bool Attach([In, MarshalAs(UnmanagedType.BStr)] string objectname, [In, MarshalAs(UnmanagedType.BStr)] string subgroupname, [In] bool attachpos, [In] bool attachrot, [In] bool attachscale);
        /// <summary>
        /// The ray is given as two points, from and to. The hit comes back through out parameters
        /// as a face index plus the hit point in both local and world coordinates.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(27)]
        bool GetRayIntersection([In] float rayfromx, [In] float rayfromy, [In] float rayfromz, [In] float raytox, [In] float raytoy, [In] float raytoz, out uint hitfaceindex, out float hitlocalx, out float hitlocaly, out float hitlocalz, out float hitworldx, out float hitworldy, out float hitworldz);
        /// <summary>
        /// GetRayIntersectionNext takes no ray of its own and returns the same seven out values, so
        /// the ray it tests has to come from state the player already holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(28)]
        bool GetRayIntersectionNext(out uint hitfaceindex, out float hitlocalx, out float hitlocaly, out float hitlocalz, out float hitworldx, out float hitworldy, out float hitworldz);
    }

    /// <summary>
    /// WorldObject pairs with IWorldObject the same way DXStudioPlayer pairs with its interface: it
    /// has the same GUID, and CoClass lets new WorldObject() create a WorldObjectClass.
    /// </summary>
    [ComImport, Guid("0139E817-C69D-4605-B15F-DCA6856D1F8F"), CoClass(typeof(WorldObjectClass))]
    public interface WorldObject : IWorldObject
    {
    }

    /// <summary>
    /// The same pairing serves the registrar: new CompReg() creates a CompRegClass, used through
    /// IComponentRegistrar.
    /// </summary>
    [ComImport, Guid("A817E7A2-43FA-11D0-9E44-00AA00B6770A"), CoClass(typeof(CompRegClass))]
    public interface CompReg : IComponentRegistrar
    {
    }
}
