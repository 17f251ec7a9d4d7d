#pragma warning disable 1591

namespace DXStudioPlayerDLLLib {
    
    
    /// <summary>
    /// TypeLibType value 2 is TypeLibTypeFlags.FCanCreate, so the class is marked creatable.
    /// Together with ComImport and the GUID, new WorldObjectClass() asks COM to instantiate the
    /// class with that CLSID instead of running managed code. ClassInterfaceType.None means no
    /// separate class interface is exposed, so callers reach the object through the interfaces it
    /// lists.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("03F6AFDC-BE16-45C6-93CC-DD820A5D7A2B")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class WorldObjectClass : IWorldObject, WorldObject {
        
        /// <summary>
        /// As with every method in the class, InternalCall means the runtime forwards the call to
        /// the underlying COM object. The DispId must equal the ID the native object uses, because
        /// late-bound callers find the member by that number. Without PreserveSig, a failing
        /// HRESULT is raised as an exception, so the bool is the method's own result and not the
        /// call status.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern bool PerformClick();
        
        /// <summary>
        /// Coordinates go in as single-precision floats; SetPositionD and SetPositionGPS take
        /// doubles instead. The In marks change nothing for floats, which are passed by value
        /// anyway.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern bool SetPosition([System.Runtime.InteropServices.InAttribute()] float x, [System.Runtime.InteropServices.InAttribute()] float y, [System.Runtime.InteropServices.InAttribute()] float z);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern bool SetScale([System.Runtime.InteropServices.InAttribute()] float x, [System.Runtime.InteropServices.InAttribute()] float y, [System.Runtime.InteropServices.InAttribute()] float z);
        
        /// <summary>
        /// Takes four components in the order x, y, z, w, the same order GetRotation returns them,
        /// so a value read from GetRotation can be passed back unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern bool SetRotation([System.Runtime.InteropServices.InAttribute()] float x, [System.Runtime.InteropServices.InAttribute()] float y, [System.Runtime.InteropServices.InAttribute()] float z, [System.Runtime.InteropServices.InAttribute()] float w);
        
        /// <summary>
        /// One call returns all three components through out parameters. GetScale follows the same
        /// shape, and GetRotation adds w.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern bool GetPosition(out float x, out float y, out float z);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern bool GetScale(out float x, out float y, out float z);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        public virtual extern bool GetRotation(out float x, out float y, out float z, out float w);
        
        /// <summary>
        /// The name crosses as a BSTR: the marshaler allocates a COM string for the call and frees
        /// it afterwards, and a null string is passed as a null BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        public virtual extern bool ScriptExecuteFunction([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string functionname);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern bool SetSequence([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sequencename);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual extern bool SetAnimation([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string animationname);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern bool SetText([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string newtext);
        
        /// <summary>
        /// value is an out BSTR. The native side allocates it, and the marshaler copies it into a
        /// managed string and frees the native copy, so the caller has nothing to release.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        public virtual extern bool ScriptGetVariable([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string variablename, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string value);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        public virtual extern bool ScriptSetVariable([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string variablename, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string value);
        
        /// <summary>
        /// A bool parameter on a COM method is marshaled by default as a VARIANT_BOOL.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        public virtual extern bool SetAnimationLoop([System.Runtime.InteropServices.InAttribute()] bool loop);
        
        /// <summary>
        /// DispIds jump from 15 to 22 here. The numbers are fixed by the native object, so added
        /// members must not reuse or shift them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        public virtual extern bool SetColor([System.Runtime.InteropServices.InAttribute()] float r, [System.Runtime.InteropServices.InAttribute()] float g, [System.Runtime.InteropServices.InAttribute()] float b);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        public virtual extern bool GetColor(out float r, out float g, out float b);
        
        /// <summary>
        /// Double-precision counterpart of SetPosition for values where float precision runs out.
        /// For example, 1234567.89 stored as a float becomes 1234567.875, because floats near that
        /// size are spaced 0.125 apart.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        public virtual extern bool SetPositionD([System.Runtime.InteropServices.InAttribute()] double x, [System.Runtime.InteropServices.InAttribute()] double y, [System.Runtime.InteropServices.InAttribute()] double z);
        
        /// <summary>
        /// Takes lat, lon and altitude as doubles, in that order. This declaration does not fix how
        /// the native side maps them into the scene.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        public virtual extern bool SetPositionGPS([System.Runtime.InteropServices.InAttribute()] double lat, [System.Runtime.InteropServices.InAttribute()] double lon, [System.Runtime.InteropServices.InAttribute()] double altitude);
        
        /// <summary>
        /// The object and subgroup names cross as BSTRs. The three bools for position, rotation and
        /// scale are passed separately, each as a VARIANT_BOOL.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        public virtual extern bool Attach([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string objectname, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string subgroupname, [System.Runtime.InteropServices.InAttribute()] bool attachpos, [System.Runtime.InteropServices.InAttribute()] bool attachrot, [System.Runtime.InteropServices.InAttribute()] bool attachscale);
        
        /// <summary>
        /// The ray is given by two points, from and to, as six floats in. The outputs are a face
        /// index, a local point and a world point, returned through seven out parameters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        public virtual extern bool GetRayIntersection([System.Runtime.InteropServices.InAttribute()] float rayfromx, [System.Runtime.InteropServices.InAttribute()] float rayfromy, [System.Runtime.InteropServices.InAttribute()] float rayfromz, [System.Runtime.InteropServices.InAttribute()] float raytox, [System.Runtime.InteropServices.InAttribute()] float raytoy, [System.Runtime.InteropServices.InAttribute()] float raytoz, out uint hitfaceindex, out float hitlocalx, out float hitlocaly, out float hitlocalz, out float hitworldx, out float hitworldy, out float hitworldz);
        
        /// <summary>
        /// Takes no ray, so whatever it reports can only come from state the COM object kept from
        /// an earlier call, such as one to GetRayIntersection. Its outputs use the same layout as
        /// the out half of GetRayIntersection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        public virtual extern bool GetRayIntersectionNext(out uint hitfaceindex, out float hitlocalx, out float hitlocaly, out float hitlocalz, out float hitworldx, out float hitworldy, out float hitworldz);
    }
    
    /// <summary>
    /// TypeLibType 4096 is TypeLibTypeFlags.FDispatchable, and the interface is IDispatch-only. The
    /// player therefore invokes these members by DispId through IDispatch rather than by vtable
    /// slot, and a sink must keep DispIds 1 to 4 as declared.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("9C82D7BE-2F0C-47C6-8639-66F4F8B0F269")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4096)))]
    public interface _IDXStudioPlayerEvents {
        
        /// <summary>
        /// PreserveSig keeps the signature exactly as written, void with no hidden HRESULT return
        /// and no exception mapping.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void Receive([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string script);
        
        /// <summary>
        /// The bool arrives as a VARIANT_BOOL through IDispatch and is converted to true or false
        /// before a handler sees it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void Load([System.Runtime.InteropServices.In] bool success);
        
        /// <summary>
        /// Carries one float. Like the other callbacks it returns nothing, so a handler cannot pass
        /// a value back to the player through it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void FrameUpdate([System.Runtime.InteropServices.In] float seconds);
        
        /// <summary>
        /// Same shape as Receive, a single BSTR, but bound to DispId 4 instead of 1, so the player
        /// tells the two apart by ID only.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void DebugBreakpointHit([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string script);
    }
    
    /// <summary>
    /// ComVisible(false) keeps the delegate out of any exported type library, so it is used only
    /// from managed code. Its parameter list copies Receive so that a handler matches the callback
    /// exactly.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IDXStudioPlayerEvents_ReceiveEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string script);
    
    /// <summary>
    /// Matches Load, taking the bool after it has been converted from VARIANT_BOOL.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IDXStudioPlayerEvents_LoadEventHandler([System.Runtime.InteropServices.In] bool success);
    
    /// <summary>
    /// Matches FrameUpdate, taking the single float unchanged.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IDXStudioPlayerEvents_FrameUpdateEventHandler([System.Runtime.InteropServices.In] float seconds);
    
    /// <summary>
    /// Matches DebugBreakpointHit and has the same signature as the Receive delegate, though the
    /// two types are distinct and cannot be assigned to each other.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IDXStudioPlayerEvents_DebugBreakpointHitEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string script);
}
#pragma warning restore 1591
